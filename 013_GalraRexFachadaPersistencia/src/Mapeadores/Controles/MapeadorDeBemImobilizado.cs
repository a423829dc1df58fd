/*
 * Reads and writes fixed-asset records in tb_bem_imobilizado through SQL text built with
 * string.Format and concatenation. Inserts and updates take their values from an IBemImobilizado,
 * writing NULL for fk_bem_principal when there is no principal asset and quoting text values after
 * doubling single quotes. Every query goes through the private ObtenhaTodos, which appends a
 * filter built by the caller to one SELECT that joins the product and self-joins the principal
 * asset. It then maps each row with Mapeie. The public search methods differ only in the WHERE
 * text they pass.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Controles
{
    using System;
    using System.Collections.Generic;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Controles;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;
    using JalteTia.Utilitarios.Criadores;

    public class MapeadorDeBemImobilizado : MapeadorAbstrato, IMapeadorBemImobilizado
    {

        protected override void iniciar()
        {

        }

        /// <summary>
        /// Text placeholders {1} and {4} are quoted and escaped, while numeric ones are inserted
        /// bare, so a null BemPrincipal becomes the bare keyword NULL rather than the string
        /// 'NULL'.
        /// </summary>
        public void Insira(IBemImobilizado IBemImobilizado)
        {
            string comandoSQL = @"insert into tb_bem_imobilizado (tipomercadoria,descricao_bem,fk_bem_principal,
                                                            numero_parcelas,fk_produto,conta_contabil)  
                                                            VALUES ({0},'{1}',{2},{3},'{4}','{5}')";

            this.ObtenhaComando(string.Format(comandoSQL,
                                              IBemImobilizado.ETipoMercadoria.Id,
                                              EscapeAspas(IBemImobilizado.Nome),
                                              IBemImobilizado.BemPrincipal != null ? IBemImobilizado.BemPrincipal.Codigo.ToString() : "NULL",
                                              IBemImobilizado.NumeroParcelas,
                                              EscapeAspas(IBemImobilizado.Produto.Codigo),
                                              IBemImobilizado.CodigoContaContabil)).Execute();
        }

        /// <summary>
        /// The argument order differs from Insira: conta_contabil is {3} and numero_parcelas is
        /// {4}, and the row is matched by Codigo in {6}.
        /// </summary>
        public void Modifique(IBemImobilizado IBemImobilizado)
        {
            string comandoSQL = @"update tb_bem_imobilizado set tipomercadoria = {0}, descricao_bem ='{1}',
                         fk_bem_principal = {2}, conta_contabil = {3} , numero_parcelas = {4}, 
                         fk_produto = '{5}' where pk_bem_imobilizado = {6} ";
            this.ObtenhaComando(string.Format(comandoSQL,
                                              IBemImobilizado.ETipoMercadoria.Id,
                                              EscapeAspas(IBemImobilizado.Nome),
                                              IBemImobilizado.BemPrincipal != null ? IBemImobilizado.BemPrincipal.Codigo.ToString() : "NULL",
                                              IBemImobilizado.CodigoContaContabil,
                                              IBemImobilizado.NumeroParcelas,
                                              EscapeAspas(IBemImobilizado.Produto.Codigo),
                                              IBemImobilizado.Codigo)).Execute();
        }


        public IList<IBemImobilizado> ObtenhaTodos(EFitroPesquisaProduto EPesquisaProduto, string Texto)
        {
            
            // An empty or null Texto ignores the filter type and returns every asset. Codigo
            // compares against the primary key; any other filter does a substring match on the
            // product description, e.g. "mesa" gives where p.descricao like '%mesa%'.
            if (string.IsNullOrEmpty(Texto))
                return ObtenhaTodos(string.Empty);
            else if (EPesquisaProduto.Equals(EFitroPesquisaProduto.Codigo))
                return ObtenhaTodos(string.Format("where imobilizado.pk_bem_imobilizado = '{0}'", EscapeAspas(Texto)));
            else
                return ObtenhaTodos(string.Format("where p.descricao like '%{0}%'", EscapeAspas(Texto)));
        }

        /// <summary>
        /// The filter must start with its own WHERE keyword, or be empty, because it is appended
        /// right after the left join.
        /// </summary>
        private IList<IBemImobilizado> ObtenhaTodos(string Filtro)
        {
            // The inner join drops assets whose fk_produto matches no produto row. The left join
            // keeps assets without a principal, whose bem_principal columns are then null.
            string comandoSQL = @"SELECT imobilizado.pk_bem_imobilizado, imobilizado.descricao_bem, imobilizado.tipomercadoria, imobilizado.fk_produto,p.descricao as produto_descricao,imobilizado.numero_parcelas,
	                       imobilizado.conta_contabil,bem_principal.pk_bem_imobilizado as bemprincipal,bem_principal.descricao_bem as bem_descricao,bem_principal.tipomercadoria as bem_tipo_mercadoria,
	                       bem_principal.fk_produto as bem_produto    
                           from tb_bem_imobilizado imobilizado
                           inner join produto p on p.codigo = imobilizado.fk_produto
                           left join tb_bem_imobilizado bem_principal on bem_principal.pk_bem_imobilizado = imobilizado.fk_bem_principal  " + Filtro;

            IList<IBemImobilizado> lista = new List<IBemImobilizado>();
            // The command is disposed once all rows have been read.
            using (var comando = this.ObtenhaComando(comandoSQL))
            {
                var cursor = comando.ObtenhaCursor();
                while (cursor.Proximo())
                {
                    lista.Add(this.Mapeie(cursor));
                }
            }

            return lista;
        }

        /// <summary>
        /// Builds a new asset and a fresh product that holds only code and description; the
        /// principal asset, when present, receives only code, name and type.
        /// </summary>
        private IBemImobilizado Mapeie(ICursor cursor)
        {
            IBemImobilizado bemImobilizado = CriadorGenerico.ObtenhaInstancia<IBemImobilizado>();
            bemImobilizado.Codigo = cursor.ObtenhaInteiro("pk_bem_imobilizado");
            bemImobilizado.Nome = cursor.ObtenhaString("descricao_bem");
            // The stored integer is turned back into an ETipoMercadoria through ObtenhaItem.
            bemImobilizado.ETipoMercadoria = ETipoMercadoria.ObtenhaItem(cursor.ObtenhaInteiro("tipomercadoria"));
            bemImobilizado.Produto = CriadorGenerico.ObtenhaInstancia<IProduto>();
            bemImobilizado.Produto.Codigo = cursor.ObtenhaString("fk_produto");
            bemImobilizado.Produto.Nome = cursor.ObtenhaString("produto_descricao");
            bemImobilizado.NumeroParcelas = cursor.ObtenhaInteiro("numero_parcelas");
            bemImobilizado.CodigoContaContabil= cursor.ObtenhaInteiro("conta_contabil");

            int codigoBemPrincipal = cursor.ObtenhaInteiro("bemprincipal");
            // A principal code of 0 is taken to mean no principal asset, leaving BemPrincipal
            // unset.
            if (codigoBemPrincipal != 0)
            {
                bemImobilizado.BemPrincipal = CriadorGenerico.ObtenhaInstancia<IBemImobilizado>();
                bemImobilizado.BemPrincipal.Codigo = codigoBemPrincipal;
                bemImobilizado.BemPrincipal.Nome = cursor.ObtenhaString("bem_descricao");
                bemImobilizado.BemPrincipal.ETipoMercadoria = ETipoMercadoria.ObtenhaItem(cursor.ObtenhaInteiro("bem_tipo_mercadoria"));
            }
            return bemImobilizado;
        }

        public void Exclua(IBemImobilizado IBemImobilizado)
        {
            // Deletes by primary key only; no other field of the argument is used.
            string comandoSQL = "delete from tb_bem_imobilizado where pk_bem_imobilizado = " + IBemImobilizado.Codigo.ToString();
            this.ObtenhaComando(comandoSQL).Execute();
        }

        public IList<IBemImobilizado> ObtenhaBemImobilizados(ETipoMercadoria ETipoMercadoria)
        {


            // Returns assets of the given type for which tb_utilizacao_bem has no row whose
            // pk_utilizacao_bem equals the asset's primary key.
            return ObtenhaTodos(" where not exists (select pk_utilizacao_bem from tb_utilizacao_bem where pk_utilizacao_bem = imobilizado.pk_bem_imobilizado) and imobilizado.tipomercadoria = "+ Convert.ToString(ETipoMercadoria.Id));
        }

        private static string EscapeAspas(string valor)
        {
            // Doubles single quotes so the text stays within its quoted SQL literal; null stays
            // null.
            return valor?.Replace("'", "''");
        }
    }
}
