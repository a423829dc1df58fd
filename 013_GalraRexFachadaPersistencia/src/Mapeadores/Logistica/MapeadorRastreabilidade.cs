/*
 * Keeps traceability lots in tb_rastreabilidade, each tying an identifier to a product code with
 * an initial quantity, a current quantity and an entry date. Lots are inserted, listed with
 * optional filters, checked against product stock, and have their current quantity lowered when
 * used and raised when returned. New identifiers are built from the company code, the next lot key
 * and a check digit. Several read methods open cursors outside any try, so their query errors
 * propagate, while Criar and the quantity updates report errors through Retorno.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using GalraRex.DominioProblema.Logistica;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorRastreabilidade :  MapeadorCRUD<Rastreabilidade>
    {
        public MapeadorRastreabilidade() : base()
        {
            this.Tabela = "tb_rastreabilidade";
            this.CampoIdentificador = "pk_rastreabilidade";
        }

        #region Métodos

        /// <summary>
        /// Doubles single quotes, so D'AGUA becomes D''AGUA inside the literal; null passes
        /// through.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Método para adicionar uma nova rastreabilidade
        /// </summary>
        public override Retorno Criar(Rastreabilidade objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            
            campos.Append("identificador,fk_produto,descricao,quantidade_inicial,quantidade_atual,data_entrada");
            // Text values are quoted with their quotes doubled, quantities use a dot decimal
            // separator, and the date is written as the current culture's short date text inside
            // quotes.
            valores.Append("'" + EscaparTexto(objeto.Identificador) + "',");
            valores.Append("'" + EscaparTexto(objeto.CodigoProduto) + "',");
            valores.Append("'" + EscaparTexto(objeto.Descricao) + "',");
            valores.Append(objeto.QuantidadeInicial.ToString().Replace(",", ".") + ",");
            valores.Append(objeto.QuantidadeAtual.ToString().Replace(",", ".") + ",");
            valores.Append("'" + objeto.DataEntrada.ToShortDateString() + "'");

            try
            {
                // Status comes from CriarRegistro; the message is then replaced by a fixed success
                // or failure text, so any message CriarRegistro set is discarded.
                var retorno = this.CriarRegistro(campos.ToString(), valores.ToString());
                if (!retorno.Status)
                    retorno.Mensagem = "Não foi possível inserir a rastreabilidade!";
                else
                    retorno.Mensagem = "Rastreabilidade inserida com sucesso";

                return retorno;
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        public override Retorno Editar(Rastreabilidade objeto)
        {
            return new Retorno(false, "");
        }

        /// <summary>
        /// The product name comes from a separate MapeadorProduto.ObterRegistro call for each row,
        /// so listing n lots makes n extra product lookups.
        /// </summary>
        protected override Rastreabilidade PreencherDominioProblema(ICursor cursor)
        {
            Rastreabilidade track = new Rastreabilidade();

            MapeadorProduto mp = new MapeadorProduto();
            DominioProblema.Logistica.Produto produto = new DominioProblema.Logistica.Produto();

            track.Codigo = cursor.ObtenhaLongo("pk_rastreabilidade");
            track.Identificador = cursor.ObtenhaString("identificador");
            track.CodigoProduto = cursor.ObtenhaString("fk_produto");

            produto = mp.ObterRegistro(track.CodigoProduto);

            track.DescricaoProduto = produto.Nome;
            track.Descricao = cursor.ObtenhaString("descricao");
            track.QuantidadeInicial = cursor.ObtenhaDecimal("quantidade_inicial");
            track.QuantidadeAtual = cursor.ObtenhaDecimal("quantidade_atual");
            return track;
        }

        /// <summary>
        /// Método para verificar se existe a quantidade em estoque informada nas rastreabilidades
        /// </summary>
        public bool VerificarEstoque(string codigoProduto, long qtdRastreabilidades, decimal qtdUnidades)
        {
            // Each of the three values stays 0 or false when its query returns no row. The lot
            // total sums quantidade_atual over all of the product's lots, and the flag is read
            // from the first dados_impressora row.
            bool estoqueNegativo = false;
            decimal quantidadeRastreabilidade, quantidadeEstoque;
            quantidadeRastreabilidade = 0;
            quantidadeEstoque = 0;


            string sql = "SELECT SUM(quantidade_atual) as quantidade FROM tb_rastreabilidade WHERE fk_produto = '" + EscaparTexto(codigoProduto) + "'";
            ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor();
            if (cursor.ExisteProximo())
            {
                cursor.Proximo();
                quantidadeRastreabilidade = cursor.ObtenhaDecimal("quantidade");
            }
            cursor.Dispose();

            sql = "SELECT estoque_negativo FROM dados_impressora";
            cursor = this.ObtenhaComando(sql).ObtenhaCursor();
            if (cursor.ExisteProximo())
            {
                cursor.Proximo();
                estoqueNegativo = cursor.ObtenhaInteiro("estoque_negativo") == 1;
            }
            cursor.Dispose();


            sql = "SELECT quantidade FROM estoque WHERE codigo_do_produto = '" + EscaparTexto(codigoProduto) + "'";
            cursor = this.ObtenhaComando(sql).ObtenhaCursor();
            if (cursor.ExisteProximo())
            {
                cursor.Proximo();
                quantidadeEstoque = cursor.ObtenhaDecimal("quantidade");
            }
            cursor.Dispose();

            // When negative stock is allowed the answer is always true. Otherwise, 3 lots of 10
            // units plus 50 already in lots gives 80, which is true against 100 in stock and false
            // against 70.
            if (!estoqueNegativo)
            {
                if (decimal.Parse((decimal.Parse(qtdRastreabilidades.ToString()) * qtdUnidades + quantidadeRastreabilidade).ToString()) <= quantidadeEstoque)
                    return true;
            }
            else
                return true;

            return false;
        }

        /// <summary>
        /// Método para calcular o dígito verificador das entradas em Ean13
        /// </summary>
        private int CalcularDVEan13(string Identificador)
        {
            // Delegates to UtilitarioCalculo; ObterIdentificador appends the digit returned here.
            DominioProblema.Uteis.UtilitarioCalculo uc = new DominioProblema.Uteis.UtilitarioCalculo();

            return uc.CalcularDVEan13(Identificador);
        }

        /// <summary>
        /// Concatenates 0, the company code padded to two digits and the next lot key padded to
        /// nine, then appends the check digit of those twelve characters. For company 5 and a
        /// current maximum key of 41 this gives 005000000042 followed by its digit. Company codes
        /// above 99 or keys longer than nine digits make the string longer.
        /// </summary>
        public string ObterIdentificador(int codigoEmpresa)
        {
            string inicio = "0" + codigoEmpresa.ToString("00");

            string sql = "SELECT coalesce(MAX(pk_rastreabilidade), 0) + 1 AS proximo FROM tb_rastreabilidade ";
            ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor();
            if (cursor.ExisteProximo())
            {
                cursor.Proximo();
                inicio += cursor.ObtenhaLongo("proximo").ToString("000000000");
            }
            else
                inicio += 1.ToString("000000000");
            cursor.Dispose();

            return inicio + CalcularDVEan13(inicio).ToString();
        }

        /// <summary>
        /// Método para obter as rastreabilidades de um produto especifico
        /// </summary>
        /// <param name="Produto">Produto especifico que se deseja as rastreabilidades</param>
        /// <param name="Rastreabilidade">Código da rastreabilidade, caso apenas uma específica for selecionada</param>
        /// <param name="ApenasQuantidadeAtual">TRUE para pegar apenas rastreabilidades com quantidade disponível em estoque</param>
        public List<Rastreabilidade> ObterRastreabilidades(string Produto, string Rastreabilidade = "", bool ApenasQuantidadeAtual = false)
        {
            List<Rastreabilidade> RastreabilidadeLista = new List<Rastreabilidade>();
            StringBuilder sql = new StringBuilder();

            sql.Append(" SELECT R.*,P.descricao as prod FROM tb_rastreabilidade AS R INNER JOIN produto AS P ON R.fk_produto = P.codigo ");
            // This condition on P.codigo is always present, so each optional filter can begin with
            // AND. Leaving both Produto and Rastreabilidade empty lists every lot that has a
            // matching produto row.
            sql.Append(" WHERE P.codigo <> '' ");

            if (Produto != "")
                sql.Append(" AND fk_produto = '" + EscaparTexto(Produto) + "' ");

            if (Rastreabilidade != "")
                sql.Append(" AND identificador = '" + EscaparTexto(Rastreabilidade) + "' ");

            if (ApenasQuantidadeAtual)
                sql.Append(" AND quantidade_atual > 0 ");


            ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();

            if (cursor.ExisteProximo())
            {
                while (cursor.Proximo())
                {
                    RastreabilidadeLista.Add(this.PreencherDominioProblema(cursor));
                }
            }
            cursor.Dispose();

            return RastreabilidadeLista;
        }

        /// <summary>
        /// Método para verificar se o produto controla rastreabilidade
        /// </summary>
        /// <param name="codigo">Código do produto</param>
        public Retorno VerificarProdutoRastreabilidade(string codigo)
        {
            // When no product row matches, the default Retorno is returned; otherwise Status
            // mirrors controlar_rastreabilidade.
            Retorno r = new Retorno();

            string sql = "SELECT controlar_rastreabilidade FROM produto WHERE codigo = '" + EscaparTexto(codigo) + "'";

            try
            {
                ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    cursor.Proximo();
                    r = new Retorno(cursor.ObtenhaBoleano("controlar_rastreabilidade"));
                }
                cursor.Dispose();

                return r;
            }
            catch (Exception ex)
            {
                r = new Retorno(false, ex.Message);
                return r;
            }
        }

        /// <summary>
        /// Método para verificar se o identificador já foi utilizado em alguma rastreabilidade
        /// </summary>
        /// <param name="Identificador">Identificador da rastreabilidade</param>
        public Retorno VerificarUsoIdentificador(string Identificador)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_rastreabilidade WHERE identificador = '" + EscaparTexto(Identificador) + "'");

            // Only existence is checked.
            ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();
            bool existe = cursor.ExisteProximo();
            cursor.Dispose();

            // Status true means the identifier is already taken.
            return new Retorno(existe);
        }

        /// <summary>
        /// Subtracts the used amount in a single statement, so using 10 from 25 leaves 15. Status
        /// is true when the key matched a row.
        /// </summary>
        public Retorno UsarRastreabilidade(long Rastreabilidade, decimal QuantidadeUsada)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("UPDATE tb_rastreabilidade SET quantidade_atual = (quantidade_atual - " + QuantidadeUsada.ToString().Replace(",", ".") + ")");
            sql.Append(" WHERE pk_rastreabilidade = " + Rastreabilidade.ToString());

            try
            {
                return new Retorno(this.ObtenhaComando(sql.ToString()).Execute() > 0);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Reverses UsarRastreabilidade by adding the amount back, so returning 10 to 15 restores
        /// 25.
        /// </summary>
        public Retorno VoltarRastreabilidade(long Rastreabilidade, decimal Quantidade)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("UPDATE tb_rastreabilidade SET quantidade_atual = (quantidade_atual+" + Quantidade.ToString().Replace(",", ".") + ")");
            sql.Append("WHERE pk_rastreabilidade = " + Rastreabilidade.ToString());

            try
            {
                return new Retorno(this.ObtenhaComando(sql.ToString()).Execute() > 0);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }
           
        #endregion
    }
}
