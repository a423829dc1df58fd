/*
 * Inserts one fiscal document row by filling a string.Format SQL template with the document's
 * indicator, supplier, model, series, number, key, emission date and item number.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using JalteTia.Enumeradores;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using System;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    [InterfaceReferencia(typeof(IMapeadorDocumentoFiscal))]
    public class MapeadorDocumentoFiscal : MapeadorAbstrato, IMapeadorDocumentoFiscal
    {
        /// <summary>
        /// Placeholders {3} and {5} are quoted and escaped; {6} is inserted without quotes, so the
        /// text from FormatarComoDataHora goes into the SQL as is.
        /// </summary>
        public void Insira(IDocumentoFiscal DocumentoFiscal)
        {
            string SQLInsert = @"insert into tb_documento_fiscal (indicador_documento_fiscal,fk_fornecedor,modelo_fiscal,serie,numero_documento,chave_documento_fiscal,data_emissao,numero_item)
                                                   values ({0},{1},{2},'{3}',{4},'{5}',{6},{7})";


            // Serie.ToString() runs before EscapeLiteral, so a null Serie throws
            // NullReferenceException, while a null key becomes '' through Convert.ToString.
            int COD = ObtenhaComando(string.Format(SQLInsert, ((EnumeradorAbstrato<EIndicadorEmitenteFiscal>)DocumentoFiscal.EIndicadorEmitenteFiscal).Id, DocumentoFiscal.Fornecedor.Codigo.ToString(),
            DocumentoFiscal.ModeloDocumentoFiscal, EscapeLiteral(DocumentoFiscal.Serie.ToString()), DocumentoFiscal.NumeroDocumentoFiscal, EscapeLiteral(DocumentoFiscal.ChaveDocumentoFiscal), UtilitarioConstrucaoConsulta.FormatarComoDataHora(DocumentoFiscal.DataEmissao), DocumentoFiscal.NumeroItem)).Execute();
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and doubling single quotes keeps the
        /// value inside its SQL literal.
        /// </summary>
        private static string EscapeLiteral(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Empty override of the base setup hook.
        /// </summary>
        protected override void iniciar()
        {
        }
    }
}
