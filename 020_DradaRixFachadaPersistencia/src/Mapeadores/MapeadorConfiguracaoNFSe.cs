/*
 * Reads one company's NFSe settings by joining the main fiscal document configuration to its NFSe
 * row, copying four columns into an IConfiguracaoNFSe and adding a fixed local directory.
 */
using System;
using JalteTia.Persistencia.ConexaoBancoDados;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    public class MapeadorConfiguracaoNFSe : MapeadorAbstrato, IMapeadorConfiguracaoNFSe
    {
        #region IMapeadorConfiguracaoNFSe Members

        protected override void iniciar()
        {
        }

        /// <summary>
        /// Because of the INNER JOIN, null is returned when the company has no NFSe row, not only
        /// when the main configuration is absent. Only the first matching row is used.
        /// </summary>
        public IConfiguracaoNFSe ObterConfiguracaoNFSe(long empresa)
        {
            string select = " SELECT * ";
            select += "FROM tb_configuracao_documento_fiscal_eletronico AS cdfe INNER JOIN ";
            select += "tb_configuracao_nfse AS cnfse ON cdfe.pk_codigo = cnfse.fk_configuracao_documento_fiscal_eletronico ";
            select += "WHERE fk_empresa = " + empresa.ToString();
            using (var cursor = ObtenhaComando(select).ObtenhaCursor())
            {
                try
                {
                    if (cursor.Proximo())
                        return ObtenhaBMOConfiguracaoNFSe(cursor);
                }
                catch (Exception e)
                {
                    // Mapping errors are rethrown as a plain Exception holding only the message.
                    throw new Exception(e.Message);
                }
            }

            return null;
        }

        private IConfiguracaoNFSe ObtenhaBMOConfiguracaoNFSe(JalteTia.Persistencia.Interfaces.ICursor dr)
        {

            IConfiguracaoNFSe configuracaoNFSe = CriadorConfiguracoes.CrieConfiguracaoNFSe();

            // The directory is a fixed path, not a column, so every company gets the same one.
            configuracaoNFSe.diretorio = "C:\\SABRE\\nfse";
            configuracaoNFSe.timeout = dr.ObtenhaInteiro("timeout");
            configuracaoNFSe.ambiente = dr.ObtenhaInteiro("ambiente"); 
            configuracaoNFSe.urlretornomunicipio = dr.ObtenhaString("url_retorno_municipio");
            configuracaoNFSe.versao = dr.ObtenhaString("versao"); ;

            return configuracaoNFSe;
        }
        #endregion
    }
}
