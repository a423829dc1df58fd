/*
 * Loads one company's whole electronic fiscal document configuration in a single query and copies
 * it into one IConfiguracaoDocumentoFiscalEletronico with NFe, NFCe, NFSe, MDFe, email and proxy
 * parts. ObtenhaConfiguracaoDocumentoFiscalEletronico builds the joined SELECT, renaming
 * child-table columns to unique aliases. It hands the first row to
 * ObtenhaBMOConfiguracaoDocumentoFiscalEletronico, which reads those aliases back by name, so the
 * two methods must agree on every alias string. Errors in either method surface as a plain
 * Exception that keeps only the original message.
 */
using System;
using JalteTia.Persistencia.ConexaoBancoDados;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using JalteTia.Enumeradores;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    public class MapeadorConfiguracaoDocumentoFiscalEletronico : MapeadorAbstrato, IMapeadorConfiguracaoDocumentoFiscalEletronico
    {
        #region IMapeadorConfiguracaoDocumentoFiscalEletronico Members

        protected override void iniciar()
        {
        }

        /// <summary>
        /// Every child table is LEFT JOINed, so a company that has the main row but lacks, say, its
        /// MDFe or proxy row still gets a result, with those columns null. The CSRT row is matched
        /// by state code, not by the configuration key. Only the first returned row is mapped, and
        /// null comes back when the company has no main row.
        /// </summary>
        public IConfiguracaoDocumentoFiscalEletronico ObtenhaConfiguracaoDocumentoFiscalEletronico(long CodigoEmpresa)
        {
            // These aliases are the exact names the mapper reads, spelling included.
            // ContigenciaOffLineNFCe and TipoEmisaoMDFe, for example, must be changed on both
            // sides together or the read fails.
            string select = " SELECT TCDF.*,(TCNFE.plataforma_emissao) as PlataformaNFe," +
                            "(TCNFE.ambiente) as AmbienteNFe,(TCNFE.versao) as VersaoNFe,(TCNFE.logo) as Logo," +
                            "(TCNFE.numero_serie_certificado) as NumeroSerieCertificado,(TCNFE.tipo_certificado) as TipoCertificado," +
                            "(TNFCE.ambiente) as AmbienteNFCe,(TNFCE.versao) as VersaoNFCe, (TNFCE.id_token) as IdToken," +
                            "(TNFCE.csc) as CSC,(TNFCE.contingencia_offline) as ContigenciaOffLineNFCe, (TNFCE.data_hora_ativacao_contingencia) as DataHoraAtivacaoNFCe," +
                            "(TNFCE.justificativa_contingencia) as JustificativaNFCe, (TCMDFE.ambiente) as AmbienteMDFe,(TCMDFE.versao) as VersaoMDFe," +
                            "(TCMDFE.tipo_emitente) as TipoEmitenteMDFe, (TCMDFE.tipo_emissao) as TipoEmisaoMDFe,(TCMDFE.rntrc) as RNTRCMDFe, " +
                            "(TNFSE.ambiente) as AmbienteNFSe,(TNFSE.versao) as VersaoNFSe,(TNFSE.timeout) as TimeoutNFSe, " +
                            "(TE.titulo_email) as NomeExibicao,(TE.servidor) as ServidorSmtp, (TE.usuario) as EnderecoDeEmail,(TE.senha) as SenhaEmail, " +
                            "(TE.porta) as PortaEmail,(TE.ssl) as SSLEmail, (TPRO.host) as HostProxy,(TPRO.porta) as PortaProxy, (TPRO.usuario) as UsuarioProxy,(TPRO.senha) as SenhaProxy,CSRT.id_csrt,CSRT.csrt_sefaz " +
                            " FROM tb_configuracao_documento_fiscal_eletronico TCDF " +
                            " LEFT JOIN tb_configuracao_nfe TCNFE " +
                            " ON TCNFE.fk_configuracao_documento_fiscal_eletronico = TCDF.pk_codigo " +
                            " LEFT JOIN tb_configuracao_nfce TNFCE " +
                            " ON TNFCE.fk_configuracao_documento_fiscal_eletronico = TCDF.pk_codigo " +
                            " LEFT JOIN tb_configuracao_nfse TNFSE " +
                            " ON TNFSE.fk_configuracao_documento_fiscal_eletronico = TCDF.pk_codigo " +
                            " LEFT JOIN tb_configuracao_mdfe TCMDFE " +
                            " ON TCMDFE.fk_configuracao_documento_fiscal_eletronico = TCDF.pk_codigo " +
                            " LEFT JOIN cad_servidoremail TE " +
                            " ON TE.fk_configuracao_documento_fiscal_eletronico = TCDF.pk_codigo " +
                            " LEFT JOIN tb_configuracao_proxy TPRO " +
                            " ON TPRO.fk_configuracao_documento_fiscal_eletronico = TCDF.pk_codigo " +
                            " LEFT JOIN tb_csrt_sefaz CSRT " +
                            " ON CSRT.codigo_uf = TCDF.codigo_uf " +
                            " WHERE TCDF.fk_empresa = " + CodigoEmpresa.ToString();
           
            
            using(var cursor = ObtenhaComando(select).ObtenhaCursor())
            {
                try
                {
                    if (cursor.Proximo())
                        return ObtenhaBMOConfiguracaoDocumentoFiscalEletronico(cursor);
                }
                catch(Exception e)
                {
                    // Only e.Message is carried over, so the caller sees a plain Exception without
                    // the original type or stack trace.
                    throw new Exception(e.Message);
                }
            }

            return null;
        }

        /// <summary>
        /// Expects a cursor that Proximo has already positioned on a row. Main-table fields are
        /// read by their real column names, and joined-table fields by the aliases from the SELECT.
        /// </summary>
        private IConfiguracaoDocumentoFiscalEletronico ObtenhaBMOConfiguracaoDocumentoFiscalEletronico(JalteTia.Persistencia.Interfaces.ICursor dr)
        {
            IConfiguracaoDocumentoFiscalEletronico configuracaoDocumentoFiscalEletronico = CriadorConfiguracoes.CrieConfigDocumentoFiscalEletronico(); 
            try
            {
                configuracaoDocumentoFiscalEletronico.CodigoUF = dr.ObtenhaInteiro("codigo_uf");
                configuracaoDocumentoFiscalEletronico.PlataformaEmissao = dr.ObtenhaInteiro("PlataformaNFe");
                configuracaoDocumentoFiscalEletronico.ChaveParceiro = dr.ObtenhaString("chave_parceiro");
                configuracaoDocumentoFiscalEletronico.ChaveComunicacao = dr.ObtenhaString("chave_comunicacao");
                configuracaoDocumentoFiscalEletronico.FusoHorario = dr.ObtenhaString("fuso_horario");
                configuracaoDocumentoFiscalEletronico.RTCNPJ = dr.ObtenhaString("resp_tecnico_cnpj");
                configuracaoDocumentoFiscalEletronico.RTContato = dr.ObtenhaString("resp_tecnico_contato");
                configuracaoDocumentoFiscalEletronico.RTEmail = dr.ObtenhaString("resp_tecnico_email");
                configuracaoDocumentoFiscalEletronico.RTTelefone = dr.ObtenhaString("resp_tecnico_telefone");
                // id_csrt and csrt_sefaz keep their own column names because the SELECT lists them
                // without aliases.
                configuracaoDocumentoFiscalEletronico.idCSRT = dr.ObtenhaInteiro("id_csrt");
                configuracaoDocumentoFiscalEletronico.CSRT = dr.ObtenhaString("csrt_sefaz");

                // Each sub-configuration is created and filled whether or not its joined row
                // exists. When a child row is missing, its fields get whatever the cursor returns
                // for a null column.
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFe = CriadorConfiguracoes.CrieConfiguracaoNFe();
				configuracaoDocumentoFiscalEletronico.ConfiguracaoNFe.Ambiente = dr.ObtenhaInteiro("AmbienteNFe");
				configuracaoDocumentoFiscalEletronico.ConfiguracaoNFe.Versao = dr.ObtenhaString("VersaoNFe");
				configuracaoDocumentoFiscalEletronico.ConfiguracaoNFe.Logo = dr.ObtenhaString("Logo");
				configuracaoDocumentoFiscalEletronico.ConfiguracaoNFe.NumeroSerieCertificado = dr.ObtenhaString("NumeroSerieCertificado");
				configuracaoDocumentoFiscalEletronico.ConfiguracaoNFe.TipoCertificado =  dr.ObtenhaString("TipoCertificado");

                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFCe = CriadorConfiguracoes.CrieConfiguracaoNFCe();
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFCe.Ambiente = dr.ObtenhaInteiro("AmbienteNFCe");
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFCe.Versao = dr.ObtenhaString("VersaoNFCe");
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFCe.IdToken = dr.ObtenhaString("IdToken");
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFCe.CSC = dr.ObtenhaString("CSC");
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFCe.ContingenciaOffLine = dr.ObtenhaBoleano("ContigenciaOffLineNFCe");
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFCe.DataHoraAtivacaoContigencia = dr.ObtenhaData("DataHoraAtivacaoNFCe");
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFCe.Justificativa = dr.ObtenhaString("JustificativaNFCe");

                // Only ambiente, versao and timeout are filled here, while
                // MapeadorConfiguracaoNFSe, reading the same table, also sets a directory and the
                // return URL.
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFSe = CriadorConfiguracoes.CrieConfiguracaoNFSe();
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFSe.ambiente = dr.ObtenhaInteiro("AmbienteNFSe"); 
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFSe.versao = dr.ObtenhaString("VersaoNFSe"); 
                configuracaoDocumentoFiscalEletronico.ConfiguracaoNFSe.timeout = dr.ObtenhaInteiro("TimeoutNFSe"); 

                configuracaoDocumentoFiscalEletronico.ConfiguracaoMDFe = CriadorConfiguracoes.CrieConfiguracaoMDFe();
				configuracaoDocumentoFiscalEletronico.ConfiguracaoMDFe.Ambiente = dr.ObtenhaInteiro("AmbienteMDFe");
				configuracaoDocumentoFiscalEletronico.ConfiguracaoMDFe.TipoEmissao = dr.ObtenhaInteiro("TipoEmisaoMDFe");
				configuracaoDocumentoFiscalEletronico.ConfiguracaoMDFe.TipoEmitente = dr.ObtenhaInteiro("TipoEmitenteMDFe");
				configuracaoDocumentoFiscalEletronico.ConfiguracaoMDFe.Versao = dr.ObtenhaString("VersaoMDFe");;
				configuracaoDocumentoFiscalEletronico.ConfiguracaoMDFe.RNTRC = dr.ObtenhaLongo("RNTRCMDFe");
                // The email object is always created but is filled only when ServidorSmtp has a
                // value; otherwise it keeps the defaults from CrieConfigEmail.
                configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail = CriadorConfiguracoes.CrieConfigEmail();
                if(!string.IsNullOrEmpty(dr.ObtenhaString("ServidorSmtp")))
                {
	                configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.NomeExibicao = dr.ObtenhaString("NomeExibicao");
	                configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.ServidorSmtp = dr.ObtenhaString("ServidorSmtp");
	                configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.Porta = dr.ObtenhaString("PortaEmail");
	                configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.EnderecoDeEmail = dr.ObtenhaString("EnderecoDeEmail");
	                configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.Senha = dr.ObtenhaString("SenhaEmail");
	                // UtilizaSsl is only ever set to true here, so any SSLEmail value other than 1
	                // leaves the default untouched.
	                if(dr.ObtenhaInteiro("SSLEmail") == 1)
	                    configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.UtilizaSsl = true;
                }

                // The proxy settings hang off the email configuration and are created even when no
                // email server is set. They are filled only when HostProxy has a value.
                configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.ConfigProxyEmail = CriadorConfiguracoes.CrieConfigProxyEmail();
                if (!string.IsNullOrEmpty(dr.ObtenhaString("HostProxy")))
                {
                    configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.ConfigProxyEmail.Host = dr.ObtenhaString("HostProxy");
                    configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.ConfigProxyEmail.Porta = dr.ObtenhaString("PortaProxy");
                    configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.ConfigProxyEmail.Usuario = dr.ObtenhaString("UsuarioProxy");
                    configuracaoDocumentoFiscalEletronico.ConfiguracaoEmail.ConfigProxyEmail.Senha = dr.ObtenhaString("SenhaProxy");
                }
            }
            catch (Exception e)
            {
                // Wraps errors the same way as the caller, so the message survives but the
                // exception type and stack trace do not.
                throw new Exception(e.Message);
            }

            return configuracaoDocumentoFiscalEletronico;
        }
        #endregion
    }
}
