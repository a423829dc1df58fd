/*
 * Reads salespeople from the "funcionario" table, keyed by "codigo", and maps the code, the name
 * and desc_varejo onto a Vendedor. Criar and Editar always return Retorno(false), so writes
 * through this mapper report failure. LocalizeVendedorComDadosDeAutenticacao also attaches a
 * Usuario built from the login that MapeadorDefinicaoVendedor returns. The two list methods return
 * only active employees in ascending code order. One filters by category unless leaders are
 * requested, and the other can leave out anyone who already has a row in
 * tb_definicao_vendedor_mbl.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Recursos;
using JalteTia.DominioProblema;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros
    {
    public class MapeadorVendedor : MapeadorCRUD<Vendedor>
        {
        public MapeadorVendedor()
            {
            Tabela = "funcionario";
            CampoIdentificador = "codigo";
            }

        public override Retorno Criar(Vendedor objeto)
            {
            return new Retorno(false);
            }

        public override Retorno Editar(Vendedor objeto)
            {
            return new Retorno(false);
            }

        #region Preenchimento dos dados

        protected override Vendedor PreencherDominioProblema(ICursor cursor)
            {
            Vendedor cliente = new Vendedor();
            cliente.Codigo = cursor.ObtenhaLongo("codigo");
            cliente.Nome = cursor.ObtenhaString("nome");
            // The desc_varejo column becomes the salesperson's maximum discount percentage.
            cliente.PercentualMaximoDesconto = cursor.ObtenhaDecimal("desc_varejo");
            return cliente;
            }

        #endregion

        #region Metodos adicionais

        /// <summary>
        /// O vendedor pode ser totalmente preenchido por aqui
        /// </summary>
        public Vendedor LocalizeVendedorComDadosDeAutenticacao(long codigoVendedor)
            {
            // If no row matches, the caller gets an empty Vendedor, not null.
            Vendedor vendedor = new Vendedor();
            // The code is a long, so it enters the SQL as plain digits.
            string sql = "SELECT FU.* FROM " + Tabela + " FU WHERE FU.codigo = " + codigoVendedor.ToString();

            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor())
                {
                // Each row overwrites the same object, so if there is more than one row the last
                // one wins.
                while (cursor.Proximo())
                    {
                    vendedor.Codigo = cursor.ObtenhaLongo("codigo");
                    vendedor.Nome = cursor.ObtenhaString("nome");
                    vendedor.PercentualMaximoDesconto = cursor.ObtenhaDecimal("desc_varejo");

                    // A separate query fetches the salesperson's mobile definition for each row
                    // read; only its Login is used.
                    DefinicaoVendedor d = new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(codigoVendedor);
                    // The user gets the salesperson's own code and uses the login as its name.
                    vendedor.Usuario = new Usuario { Codigo = vendedor.Codigo, Nome = d.Login };
                    }
                }

            return vendedor;

            }


        public List<Vendedor> ObtenhaVendedores(bool Lider)
            {
            string sCategoria = "";
            // When Lider is false, only categories 2, 4 and 5 are returned. When it is true, every
            // active employee is returned, whatever their category.
            if (!Lider)
                sCategoria = " AND categoria IN ('2','4','5') ";

            List<Vendedor> vendedores = new List<Vendedor>();
            // Only rows with inativo = 0 are returned, ordered by code.
            using (ICursor cursor = ObtenhaComando("SELECT codigo,nome,desc_varejo FROM " + Tabela + " WHERE inativo = 0 " + sCategoria + " ORDER BY codigo ASC").ObtenhaCursor())
                {
                while (cursor.Proximo())
                    {
                    vendedores.Add(PreencherDominioProblema(cursor));
                    }
                }
            return vendedores;
            }


        public List<Vendedor> ObterVendedoresAssociadosComAparelho(bool somenteSemDefinicao)
            {
            List<Vendedor> vendedores = new List<Vendedor>();

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT FU.codigo,FU.nome,FU.desc_varejo ");
            sql.Append(" FROM " + Tabela + " FU ");
            // This list is always limited to active employees in categories 2, 4 and 5, the same
            // set ObtenhaVendedores returns when Lider is false.
            sql.Append(" WHERE FU.inativo = 0 AND FU.categoria IN ('2','4','5') ");
            if (somenteSemDefinicao)
                sql.Append(" AND FU.codigo NOT IN (SELECT fk_vendedor FROM tb_definicao_vendedor_mbl ORDER BY fk_vendedor ASC) ");
            sql.Append(" ORDER BY codigo ASC ");

            using (ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor())
                {
                while (cursor.Proximo())
                    {
                    vendedores.Add(PreencherDominioProblema(cursor));
                    }
                }
            return vendedores;
            }

        #endregion


        }
    }
