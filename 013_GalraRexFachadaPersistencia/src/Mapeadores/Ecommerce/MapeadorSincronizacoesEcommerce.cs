/*
 * Reads suppliers flagged for e-commerce as IMarca brands and writes brand status and logo changes
 * back, first to the fornecedor table and then to the external IntegradorProduto.
 * SincronizarMarcas drives the write path. It sends one batched UPDATE per brand list, then
 * converts the brands to MarcaWS, which runs one product query per brand before the integrator
 * call. Every brand Codigo must parse as a long, because CodigoNumerico turns it into the number
 * embedded in each SQL statement.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Ecommerce;
using GalraRex.PrototipoCriador.Criadores.Metadados.Ecommerce;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using IntegradorEcommerce;
using IntegradorEcommerce.Interfaces;
using IntegradorEcommerce.Implementacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Ecommerce
{
    public class MapeadorSincronizacoesEcommerce : MapeadorAbstrato, IMapeadorSincronizacoesEcommerce
    {
        public IList<IMarca> ObtenhaMarcasSincronizadas()
        {
            var marcas = new List<IMarca>();
            var sql = new StringBuilder();

            // Only suppliers that are not inactive and have disponivel_ecommerce = 1 are returned,
            // ordered by codigo. If no rows match, the method returns an empty list.
            sql.Append("SELECT f.codigo,f.razao_social, f.nome_logomarca, f.disponivel_ecommerce FROM fornecedor f")
                .Append(" WHERE f.disponivel_ecommerce = 1 AND f.inativo = 0 ")
                    .Append(" ORDER BY f.codigo");
            var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    marcas.Add(AjudanteCaracterizacaoMarca(cursor));
                }                
            }
            return marcas;
        }        

        /// <summary>
        /// Lists the codes of products linked to the brand's supplier through fornecedor_produtos.
        /// A product is included only if it has an info_produto_ecommerce row and is both available
        /// and active for e-commerce.
        /// </summary>
        private long?[] CarregueProdutosMarca(IMarca marca)
        {
            var produtos = new List<long?>();

            var sql = new StringBuilder();
            sql.Append("SELECT p.codigo FROM produto p")
                .Append(" INNER JOIN info_produto_ecommerce ipe ON ipe.codigo_produto_ecommerce = p.codigo")
                .Append(" INNER JOIN fornecedor_produtos pf ON pf.codigo_produto = p.codigo")
                .Append(" WHERE pf.codigo_fornecedor = {0} AND p.disponivel_ecommerce = 1 AND p.ativo_ecommerce = 1")
                .Append(" ORDER BY pf.codigo_produto");
            // For Codigo "42" the placeholder becomes 42. The parsed long, not the raw string, is
            // formatted into the query.
            var cursor = ObtenhaComando(string.Format(sql.ToString(), CodigoNumerico(marca))).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    produtos.Add(cursor.ObtenhaLongo("codigo"));
                }
            }
            return produtos.ToArray();
        }

        public IMarca AjudanteCaracterizacaoMarca(ICursor cursor)
        {
            var marca = CriadorConceitosEcommerce.CrieMarca();
            marca.Codigo = cursor.ObtenhaLongo("codigo").ToString();
            marca.Nome = cursor.ObtenhaString("razao_social");
            marca.Logomarca = cursor.ObtenhaString("nome_logomarca");
            // Status is true only when the column equals 1. Rows read by
            // ObtenhaMarcasSincronizadas always give true, because that query filters on this
            // column.
            marca.Status = cursor.ObtenhaShort("disponivel_ecommerce") == 1;
            return marca;
        }

        public void SincronizarMarcas(IList<IMarca> marcas, IList<IMarca> inseridas, IList<IMarca> excluidas)
        {
            IntegradorProduto integradorProduto = new IntegradorProduto();
            // Order matters here. The marcas list is written first, then excluidas are forced to
            // Status false and written, so a brand that appears in both lists ends up disabled in
            // the table.
            this.AlterarStatusEcommerceMarcas(marcas);
            // This changes the caller's IMarca objects, so the integrator below also receives the
            // excluded brands as disabled.
            foreach (var marca in excluidas)
            {
                marca.Status = false;
            }
            if (excluidas.Count > 0)
                this.AlterarStatusEcommerceMarcas(excluidas);
            
            // The integrator receives marcas plus excluidas in one list, and the call is skipped
            // when both lists are empty.
            IList<IMarca> atualizarIntegrador = marcas.Concat<IMarca>(excluidas).ToList<IMarca>();
            if (atualizarIntegrador.Count > 0)
                integradorProduto.WEBManterMarcasProdutosBASE(this.ConverterParaMarcaWS(atualizarIntegrador));
        }

        /// <summary>
        /// Builds a single statement for all brands. For example, code 5 (Status true, logo a'b)
        /// and code 7 (false, null logo) produce: UPDATE fornecedor SET disponivel_ecommerce = CASE
        /// codigo WHEN 5 THEN 1 WHEN 7 THEN 0 END, nome_logomarca = CASE codigo WHEN 5 THEN 'a''b'
        /// WHEN 7 THEN '' END WHERE codigo IN (5,7).
        /// </summary>
        private void AlterarStatusEcommerceMarcas(IList<IMarca> marcas)
        {
            // An empty list returns before any SQL is built, so whenever the loop below runs,
            // virgula is ',' by the time it is appended after the first END.
            if (!marcas.Any())
                return;
            bool qtdMarcas = false;

            var sqlUpdate = new StringBuilder();
            var whensDisponivelEcommerce = new StringBuilder();
            var whensLogomarca = new StringBuilder();
            var whereIn = new StringBuilder();

            sqlUpdate.Append("UPDATE ")
                .Append("fornecedor SET ");
            whereIn.Append("\r\nWHERE ");
            // Neither CASE has an ELSE. Every row the statement touches still matches a WHEN,
            // because the IN list holds exactly the same codes.
            whensDisponivelEcommerce.Append(" disponivel_ecommerce = CASE ")
                .Append("codigo");
            whensLogomarca.Append(" nome_logomarca = CASE ")
                .Append("codigo");
            whereIn.Append("codigo")
                .Append(" IN (");

            var virgula = "";
            foreach (var marca in marcas)
            {
                var codigo = CodigoNumerico(marca);
                whensDisponivelEcommerce.Append("\r\n WHEN ").Append(codigo).Append(" THEN ").Append(marca.Status ? 1 : 0)
                    .Append(" ");
                // Single quotes are doubled so the value stays inside the SQL literal. A null
                // Logomarca appends nothing, so the column is set to an empty string.
                whensLogomarca.Append("\r\n WHEN ").Append(codigo).Append(" THEN '")
                    .Append(marca.Logomarca == null ? null : marca.Logomarca.Replace("'", "''")).Append("' ");
                whereIn.Append(virgula).Append(codigo);
                virgula = ",";
                qtdMarcas = true;
            }
            whereIn.Append(") ");
            // This trailing virgula is the comma that separates the two SET assignments.
            whensDisponivelEcommerce.Append("\r\nEND ").Append(virgula);
            whensLogomarca.Append("\r\nEND ");

            sqlUpdate.Append(whensDisponivelEcommerce).Append(whensLogomarca).Append(whereIn);
            if (qtdMarcas)
                ObtenhaComando(sqlUpdate.ToString()).Execute(true);

        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Integer, which allow surrounding
        /// whitespace and a leading sign. A non-numeric Codigo throws FormatException, and a value
        /// outside the long range throws OverflowException, which aborts the calling query or
        /// update.
        /// </summary>
        private static long CodigoNumerico(IMarca marca)
        {
            return long.Parse(marca.Codigo, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        private IList<IMarcaWS> ConverterParaMarcaWS(IList<IMarca> marcas)
        {
            // Each converted brand triggers CarregueProdutosMarca, so n brands cost n product
            // queries.
            return marcas.Select(mrc => ConverteParaMarcaWS(mrc)).ToList();
        }

        private IMarcaWS ConverteParaMarcaWS(IMarca mrc)
        {
            return new MarcaWS()
            {
                Codigo = mrc.Codigo,
                Logomarca = mrc.Logomarca,
                Nome = mrc.Nome,
                Status = mrc.Status,
                Produtos = CarregueProdutosMarca(mrc)
            };
        }

        /// <summary>
        /// Left empty because this mapper keeps no fields and builds all of its SQL inside each
        /// call.
        /// </summary>
        protected override void iniciar()
        {

        }


    }
}
