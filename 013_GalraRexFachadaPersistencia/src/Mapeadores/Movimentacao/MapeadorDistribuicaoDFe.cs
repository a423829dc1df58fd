/*
 * Reads distributed fiscal documents from tb_distribuicao_dfe using PostgreSQL syntax (DISTINCT
 * ON, encode and ::text). The read methods catch every exception and return an empty object or an
 * empty string, and dispose the cursor in finally.
 */
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Linq;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    public class MapeadorDistribuicaoDFe : MapeadorCRUD<IDistribuicaoDFe>
    {
        /// <summary>
        /// Fills from the cursor's next row if there is one; otherwise it returns a new
        /// DistribuicaoDFe with default values, never null.
        /// </summary>
        protected override IDistribuicaoDFe PreencherDominioProblema(ICursor cursor)
        {
            IDistribuicaoDFe Distribuicao = new DistribuicaoDFe();

            if (cursor.ExisteProximo())
            {
                Distribuicao.Codigo = cursor.ObtenhaLongo("pk_codigo");
                Distribuicao.NSU = cursor.ObtenhaLongo("nsu");
                Distribuicao.NumeroNFe = cursor.ObtenhaString("numero_nfe");
                Distribuicao.SerieNFe = cursor.ObtenhaString("serie_nfe");
                Distribuicao.ModeloNFe = cursor.ObtenhaString("modelo_nfe");
                Distribuicao.DataEmissao = cursor.ObtenhaData("data_emissao");
                Distribuicao.NomeEmissor = cursor.ObtenhaString("nome_emissor");
                Distribuicao.TotalNFe = cursor.ObtenhaDecimal("total_nfe");
                Distribuicao.Status = cursor.ObtenhaInteiro("status");
                Distribuicao.ChaveNFe = cursor.ObtenhaString("chave_nfe");
                Distribuicao.TipoDocumento = cursor.ObtenhaInteiro("tipo_documento");                
                Distribuicao.Operacao = cursor.ObtenhaInteiro("operacao");
                // The XML is kept only when it contains "nfeproc" in any case; any other document
                // text, for example one without that element, becomes "".
                Distribuicao.ArquivoXML = cursor.ObtenhaString("xml").IndexOf("nfeproc", StringComparison.OrdinalIgnoreCase) >= 0 ? cursor.ObtenhaString("xml") : "";
            }

            return Distribuicao;
        }

        /// <summary>
        /// Filters on the codigo column rather than pk_codigo, deduplicates by emission date and
        /// key, and maps only the first resulting row. Any error returns an empty DistribuicaoDFe.
        /// </summary>
        public IDistribuicaoDFe ObterDistribuicaoDFePeloCodigo(long Codigo)
        {
            IDistribuicaoDFe resporta;

            StringBuilder sb = new StringBuilder();

            // PostgreSQL requires the DISTINCT ON expressions to lead the ORDER BY, and
            // tipo_documento desc makes the kept row the one with the highest tipo_documento for
            // each date and key pair.
            sb.Append(" SELECT distinct on(dfe.data_emissao, dfe.chave_nfe)chave_nfe, dfe.pk_codigo, dfe.nsu, dfe.numero_nfe, dfe.serie_nfe, dfe.modelo_nfe, ");
            // encode with 'escape' turns the binary arquivo_xml column into text so it can be read
            // as a string.
            sb.Append(" dfe.data_emissao, dfe.nome_emissor, dfe.total_nfe, dfe.status, dfe.tipo_documento, dfe.operacao, encode(arquivo_xml, 'escape')::text as xml ");
            sb.Append(" FROM public.tb_distribuicao_dfe dfe ");
            sb.Append(" WHERE dfe.codigo = " + Codigo.ToString());
            sb.Append(" ORDER BY dfe.data_emissao asc,dfe.chave_nfe, dfe.tipo_documento desc ");

            ICursor dr = null;
            try
            {
                dr = ObtenhaComando(sb.ToString()).ObtenhaCursor();
                resporta = PreencherDominioProblema(dr);
            }
            catch(Exception)
            {
                resporta = new DistribuicaoDFe();
            }
            finally
            {
                (dr as IDisposable)?.Dispose();
            }

            return resporta;
        }

        /// <summary>
        /// Looks up by pk_codigo and returns the raw XML with no nfeproc check. It returns "" both
        /// when the row is missing and when the query fails, so the two cases look the same to the
        /// caller.
        /// </summary>
        public string ObterXmlDistribuicaoDFePeloCodigo(long Codigo)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT encode(arquivo_xml, 'escape')::text as xml ");
            sb.Append(" FROM public.tb_distribuicao_dfe dfe ");
            sb.Append(" WHERE dfe.pk_codigo = " + Codigo.ToString());

            ICursor dr = null;
            try
            {
                dr = ObtenhaComando(sb.ToString()).ObtenhaCursor();

                if (dr.Proximo())
                    return dr.ObtenhaString("xml");
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                (dr as IDisposable)?.Dispose();
            }
        }
    }
}
