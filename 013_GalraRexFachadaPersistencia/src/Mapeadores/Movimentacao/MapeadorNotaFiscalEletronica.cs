using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Criadores.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Text;
using System.Xml;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    /// <summary>
    /// Mapeador NotaFiscalEletronica
    /// </summary>
    public class MapeadorNotaFiscalEletronica : MapeadorAbstrato, IMapeadorNotaFiscalEletronica
    {
        /// <summary>
        /// Inicia os aspectos pertinentes ao mapeador de NotaFiscalEletronica
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Pesquisa por NotaFiscalEletronica informando identificador
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>NotaFiscalEletronica retornado pela pesquisa, ou null</returns>
        public INotaFiscalEletronica ObtenhaNotaFiscal(string id)
        {
            // A non-numeric id becomes 0 in MontaConsultaPorIdentificador, giving no row and so
            // null.
            string sql = MontaConsultaPorIdentificador(id.ToString());
            // The 500 passed to ObtenhaCursor applies to this lookup only. Just the first row is
            // used.
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor(500))
                if (cursor.Proximo())
                    return ObtenhaBMO(cursor);

            return null;
        }

        /// <summary>
        /// Retorna um Objeto de NotaFiscalEletronicaBMO
        /// </summary>
        /// <param name="cursor">Cursor para pegar informações no banco de dados</param>
        /// <returns>NotaFiscalEletronica da BMO</returns>
        private INotaFiscalEletronica ObtenhaBMO(ICursor cursor)
        {
            INotaFiscalEletronica bmo = CriadorNotaFiscalEletronica.Crie();
            bmo.Identificador = cursor.ObtenhaInteiro("id_nfe");
            bmo.NumNFe = cursor.ObtenhaString("num_nfe");
            bmo.NumLote = cursor.ObtenhaLongo("num_lote");
            bmo.NumProtocolo = cursor.ObtenhaLongo("num_protocolo");
            bmo.NumRecepcao = cursor.ObtenhaLongo("num_recepcao");
            bmo.CaminhoXml = cursor.ObtenhaString("endereco_arquivo_xml");
            bmo.XMLbase64 = cursor.ObtenhaString("xml_base64");
            bmo.PDFbase64 = cursor.ObtenhaString("pdf_base64");
            // arquivo_xml is decoded as UTF-8 before parsing.
            // Malformed XML makes LoadXml throw.
            UTF8Encoding enc = new UTF8Encoding();
            if (!cursor.EhNulo("arquivo_xml"))
            {
                string xml = enc.GetString((byte[])cursor.ObtenhaValor("arquivo_xml"));
                XmlDocument arquivoXml = new XmlDocument();
                arquivoXml.LoadXml(xml);
                bmo.ArquivoXml = arquivoXml;
            }

            return bmo;
        }

        /// <summary>
        /// Exclui um NotaFiscalEletronica
        /// </summary>
        /// <param name="nota"> NotaFiscal a ser excluído </param>
        /// <returns> Retorna true caso a exclusão tenha sido feita com sucesso </returns>
        public bool Exclua(INotaFiscalEletronica nota)
        {
        
            // This deletes by id_nfe, the key every read and insert in this class uses.
            string sql = string.Format(" DELETE FROM movimento_nfe WHERE id_nfe = {0} ", nota.Identificador);
            int linhasAfetadas = ObtenhaComando(sql).Execute();

            // The log is written even when no row was deleted. The text relies on the note's
            // ToString.
            IMapeadorLogSenha mapLog = CriadorMapeadorLog.CrieMapeadorLogSenha();

            mapLog.GravarLog("Exlcuindo " + nota, this.GetType().Name);

            return linhasAfetadas > 0;
        }

        /// <summary>
        /// Salva um NotaFiscalEletronica
        /// </summary>
        /// <param name="nota"> NotaFiscalIBMO a ser salvo </param>
        /// <returns></returns>
        public long Salve(INotaFiscalEletronica nota)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" INSERT INTO movimento_nfe ");
            builder.Append(" (empresa,id_nfe,num_nfe,num_lote,num_recepcao,num_protocolo,arquivo_xml,endereco_arquivo_xml) ");
            builder.Append(" VALUES (");
            builder.Append(String.Format("{0}, ", JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(nota.Empresa.Codigo)));
            builder.Append(String.Format("{0}, ", JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(nota.Identificador)));
            builder.Append(String.Format("{0}, ", JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(nota.NumNFe)));
            builder.Append(String.Format("{0}, ", JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(nota.NumLote)));
            builder.Append(String.Format("{0}, ", JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(nota.NumRecepcao)));
            builder.Append(String.Format("{0}, ", JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(nota.NumProtocolo)));
            // Stores the XML text through Formatar, and ObtenhaBMO reads it back as bytes.
            // xml_base64 and pdf_base64 are never written here.
            builder.Append(String.Format("{0}, ", JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(nota.ArquivoXml.InnerXml)));
            builder.Append(String.Format("{0} ", JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(nota.CaminhoXml)));
            builder.Append(")");
            int linhasAfetadas =ObtenhaComando(builder.ToString()).Execute();

            IMapeadorLogSenha mapLog = CriadorMapeadorLog.CrieMapeadorLogSenha();
            mapLog.GravarLog("Incluindo " + nota, this.GetType().Name);

            if (linhasAfetadas > 0)
            {
                return nota.Identificador;
            }
            return 0;
        }

        /// <summary>
        /// Altera um nota
        /// </summary>
        /// <param name="nota">nota a ser alterado</param>
        /// <returns></returns>
        public bool Altere(INotaFiscal nota)
        {
            StringBuilder builder = new StringBuilder();

            return false;
        }

        /// <summary>
        /// Obtém o próximo identificador disponível
        /// </summary>
        /// <returns>O próximo identificador disponível</returns>
        private long ObtenhaProximoId()
        {
            string sql = "SELECT NEXTVAL('movimento_nfe_id_seq') as proximo_codigo";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor(500))
                if (cursor.Proximo())
                    return cursor.ObtenhaInteiro("proximo_codigo");

            return 0;
        }

        /// <summary>
        /// Monstagem base das consultas a NotaFiscalEletronica
        /// </summary>
        /// <returns></returns>
        private string ConsultaBase()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" SELECT empresa,id_nfe,num_nfe,").
                Append("num_lote,num_recepcao,num_protocolo,").
                Append("arquivo_xml,endereco_arquivo_xml,xml_base64, ").
                Append(" pdf_base64 ").
                Append(" FROM  movimento_nfe ");

            return builder.ToString();
        }

        /// <summary>
        /// Monta a Consulta a NotaFiscalEletronica pelo Códgico
        /// </summary>
        /// <param name="valor">Códgico do NotaFiscalEletronica a ser consultado</param>
        /// <returns></returns>
        private string MontaConsultaPorNumero(string valor)
        {
            StringBuilder builder = new StringBuilder();
            return ConsultaBase() + builder;
        }

        /// <summary>
        /// Monta a Consulta a NotaFiscalEletronica pelo Identificador
        /// </summary>
        /// <param name="valor">Identificador do NotaFiscalEletronica a ser consultado</param>
        /// <returns></returns>
        private string MontaConsultaPorIdentificador(string valor)
        {
            // TryParse leaves 0 on failure, so bad input queries id_nfe = 0 instead of throwing.
            StringBuilder builder = new StringBuilder();
            long identificador;
            long.TryParse(valor, out identificador);
            builder.Append(String.Format(" WHERE id_nfe = {0}", identificador));
            builder.Append(" ORDER BY id_nfe ");
            return ConsultaBase() + builder;
        }

        /// <summary>
        /// Monta a Consulta a NotaFiscalEletronica sem nenhum argumento
        /// </summary>
        /// <returns></returns>
        private string MontaConsultaTodos()
        {
            var complemento = " ORDER BY id_nfe ";
            return ConsultaBase() + complemento;
        }
    }
}
