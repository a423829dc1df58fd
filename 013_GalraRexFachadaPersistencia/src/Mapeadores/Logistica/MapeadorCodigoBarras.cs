/*
 * Looks up barcodes in codigo_barras, always restricted to one company. RetornaListaCodigoBarras
 * adds optional product-code and barcode filters and returns every match.
 * RetornaCodigoBarrasBalanco resolves a single input that may be either a barcode or a product
 * code. Both methods build a new product object per row that holds only its code, next to the
 * barcode text.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System.Collections.Generic;
using System.Text;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorCodigoBarras : MapeadorAbstrato, IMapeadorCodigoBarras
    {
        protected override void iniciar()
        {
        }

        public IList<ICodigoBarras> RetornaListaCodigoBarras(ICodigoBarras codigoBarras)
        {
            IList<ICodigoBarras> lista = new List<ICodigoBarras>();

            StringBuilder consulta = new StringBuilder();
            consulta.Append("SELECT * FROM codigo_barras WHERE ");
                // Empresa and produto must be set on the argument. The company filter is always
                // present, so empty product code and barcode list all of that company's barcodes.
                consulta.Append("empresa = " + codigoBarras.Empresa.Codigo.ToString());

            // Each optional filter is joined with and, with quotes doubled.
            if (!string.IsNullOrEmpty(codigoBarras.produto.Codigo))
                consulta.Append(" and codigo = '" + codigoBarras.produto.Codigo.Replace("'", "''") + "'");

            if (!string.IsNullOrEmpty(codigoBarras.Codigobarras))
                consulta.Append(" and codigo_barras = '" + codigoBarras.Codigobarras.Replace("'", "''") + "'");

            using (ICursor cursor = ObtenhaComando(consulta.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    ICodigoBarras cb = CriadorConceitosLogistica.CrieCodigoBarras();
                    cb.produto = CriadorConceitosProduto.CrieProduto();
                    cb.produto.Codigo = cursor.ObtenhaString("codigo");
                    cb.Codigobarras = cursor.ObtenhaString("codigo_barras");
                    lista.Add(cb);
                }
            }
            return lista;
        }

        public ICodigoBarras RetornaCodigoBarrasBalanco(ICodigoBarras codigoBarras)
        {
            ICodigoBarras cb = null;
            string codigoBarrasEscapado = codigoBarras.Codigobarras?.Replace("'", "''");
            StringBuilder consulta = new StringBuilder();
            consulta.Append(" SELECT * FROM codigo_barras WHERE ");
                consulta.Append(" empresa = " + codigoBarras.Empresa.Codigo.ToString());
                // The CASE first checks whether the input exists as a barcode and, if so, uses it.
                // Otherwise it takes the first barcode by ORDER BY codigo_barras among rows whose
                // product code equals the input. Example: an input that is no barcode but a
                // product code with barcodes "B2" and "B1" resolves to "B1". The outer query then
                // keeps that barcode's rows for the company.
                consulta.Append(" and codigo_barras = (SELECT CASE WHEN (SELECT count(codigo_barras) ");
                    consulta.Append(" FROM codigo_barras ");
                    consulta.Append(" WHERE codigo_barras = '" + codigoBarrasEscapado + "' LIMIT 1) > 0 ");
                    consulta.Append(" THEN (SELECT codigo_barras FROM codigo_barras WHERE codigo_barras = '" + codigoBarrasEscapado + "' LIMIT 1) ");
                    consulta.Append(" ELSE (SELECT codigo_barras FROM codigo_barras WHERE codigo = '" + codigoBarrasEscapado + "' ORDER BY codigo_barras LIMIT 1) END) ");

            using (ICursor cursor = ObtenhaComando(consulta.ToString()).ObtenhaCursor())
            {
                // The loop overwrites cb on each row, so with several matches the last row read is
                // returned, and null comes back when none match.
                while (cursor.Proximo())
                {
                    cb = CriadorConceitosLogistica.CrieCodigoBarras();
                    cb.produto = CriadorConceitosProduto.CrieProduto();
                    cb.produto.Codigo = cursor.ObtenhaString("codigo");
                    cb.Codigobarras = cursor.ObtenhaString("codigo_barras");
                }
            }
            return cb;
        }

    }
}
