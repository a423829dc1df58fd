/*
 * Checks the logged-in company's NF-e configuration and collects readable problem messages instead
 * of throwing. The constructor loads the configuration once through the configuration facade,
 * using the code of the company stored in the session under "EmpresaLogada". ValideConfiguracoes
 * then runs a fixed series of private checks against that configuration, and each failing check
 * appends its own "##" message to the shared Retorno builder. An empty Retorno after the call
 * means no check failed. Some checks touch the file system and the network, so the call can take
 * time.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.Seguranca.Contexto;

namespace DradaRix.PrototipoCriador.Uteis.Servico
{
    public class ServicoObtencaoConfiguracoesNfe
    {
        #region Propriedades

        #region Configuracao

        /// <summary>
        /// Loaded once in the constructor and never reloaded. Null means the facade returned no
        /// configuration, and ValideConfiguracoes reports that before any other check runs.
        /// </summary>
        private Interfaces.DominioProblema.Configuracoes.IConfiguracao _configuracao;

        #endregion Configuracao

        #region Retorno

        /// <summary>
        /// Nothing clears this builder, so running ValideConfiguracoes twice on one instance
        /// repeats every message.
        /// </summary>
        private StringBuilder _retorno = new StringBuilder();

        public StringBuilder Retorno
        {
            get { return _retorno; }
        }

        #endregion Retorno

        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// Needs a session that already holds an "EmpresaLogada" item, because the company code is
        /// read from it at construction time.
        /// </summary>
        public ServicoObtencaoConfiguracoesNfe()
        {
            var fachada = CriadorFachadas.CrieFachadaConfiguracoes();
            _configuracao =
                fachada.ObtenhaConfiguracao(
                    ContextoPrincipal.Principal.Sessao.ObtenhaItem<Interfaces.DominioProblema.IEmpresa>("EmpresaLogada").Codigo);
        }

        #endregion Construtores

        #region Metódos

        public void ValideConfiguracoes()
        {
            // When the configuration is missing, this one message is the only output, because
            // every other check reads from the configuration.
            if (_configuracao == null)
                _retorno.Append(
                    "Não foi possível carregar as configurações do arquivo C:\\sabre.osl. Verifique as configurações na tela 'Configurações' no cadastro de empresa.");
            else
            {
                // The checks are independent: each appends its message and returns, so one failure
                // does not stop the next checks and a single run can report several problems.
                ValideCnpj();
                ValideConfigEmail();
                ValideDanfeLogo();
                ValideDataAvisoExpiroCertificado();
                ValideDataPacket();
                ValideNoSerieCertificado();
                ValidePaths();
                ValideVerProc();
            }
        }

        /// <summary>
        /// Valida o cnpj
        /// </summary>
        private void ValideCnpj()
        {
            if (string.IsNullOrEmpty(_configuracao.ConfigEmpresa.Cnpj))
                _retorno.Append("## CNPJ informado nas configurações é inválido.\r\n\r\n");
        }

        /// <summary>
        ///  Valida o caminho para o logotipo da danfe.
        /// </summary>
        private void ValideDanfeLogo()
        {
            // An unset logo path and a path to a file that does not exist give the same message.
            if (string.IsNullOrEmpty(_configuracao.ConfigNfe.ConfigDanfe.DiretorioLogo) || !File.Exists(_configuracao.ConfigNfe.ConfigDanfe.DiretorioLogo))
                _retorno.Append("## O caminho para logo da danfe não está correto. Não foi possível localizar o arquivo. \r\n\r\n");
        }

        /// <summary>
        /// Valida o arquivo de datapacket 
        /// </summary>
        private void ValideArquivosDataPacket(string diretorioArquivo)
        {
            // An empty path and a missing file each add their own message and stop here, so the
            // file is opened only when it exists.
            if (string.IsNullOrEmpty(diretorioArquivo))
            {
                _retorno.Append("## O caminho para arquivo de Data Packet não foi configurado. \r\n\r\n");
                return;
            }

            if (!File.Exists(diretorioArquivo))
            {
                _retorno.Append("## Não foi possível abrir o arquivo Data Packet. \r\n\r\n");
                return;
            }

            var stream = new StreamReader(diretorioArquivo);
            var encontrou = false;
            try
            {
                while (!stream.EndOfStream)
                    try
                    {
                        // Stops at the first line that contains the "xTexto" marker. IndexOf must
                        // be greater than zero, so a line that starts with the marker at its first
                        // character does not count.
                        if (stream.ReadLine().IndexOf("xTexto") > 0)
                        {
                            encontrou = true;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        // Any read error ends the scan with encontrou still false, so an
                        // unreadable file is reported as incompatible instead of raising.
                        break;
                    }
            }
            finally
            {
                stream.Close();
            }
            if (!encontrou)
                _retorno.Append(
                    "## Versão do arquivo XTR incompatível ou arquivo inválido. Verificar parametro 'DataPacket'.\r\n\r\n");
        }

        /// <summary>
        /// Each of the three packet files is checked on its own, so this step can add up to three
        /// messages.
        /// </summary>
        private void ValideDataPacket()
        {
            ValideArquivosDataPacket(_configuracao.ConfigNfe.DiretorioArquivoPacketCCeXtr);
            ValideArquivosDataPacket(_configuracao.ConfigNfe.DiretorioArquivoPacketXtr);
            ValideArquivosDataPacket(_configuracao.ConfigNfe.DiretorioArquivoPacketFormSegXtr);
        }

        /// <summary>
        /// Valida o numero de serie do certificado, caso não for informado deverá ser perguntado qual certificado deverá ser utilizado.
        /// </summary>
        private void ValideNoSerieCertificado()
        {
            if (string.IsNullOrEmpty(_configuracao.ConfigCertificado.NumeroSerie))
                _retorno.Append(
                    "## Valor inválido para o parametro 'NoSerieCertificado'. Valores esperados:\r\nxxx - Solicita a escolha do certificado;\r\n[numero serie] - Utiliza o certificado identificado pelo numero de serie.\r\n\r\n");
        }

        /// <summary>
        /// Valida os dias para o aviso de espiramento do certificado.
        /// </summary>
        private void ValideDataAvisoExpiroCertificado()
        {
            // Only the text form of the day count is tested for emptiness; its numeric value is
            // not range-checked here.
            if (string.IsNullOrEmpty(_configuracao.ConfigCertificado.DiasAvisarCertificadoExpirando.ToString()))
                _retorno.Append(
                    "## Dias para aviso de expiramento do certificado inválido. Valores esperados: \r\n0 - Não notificar \r\n>0 Número de dias anteriores. \r\n\r\n");
        }

        /// <summary>
        /// Valida todos os paths da configuração.
        /// </summary>
        private void ValidePaths()
        {
            // If the main directory is unset or absent, only this message is added and the nine
            // subdirectory checks are skipped.
            if (string.IsNullOrEmpty(_configuracao.ConfigNfe.DiretorioPrincipal) || !Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal))
                _retorno.Append("## O diretório principal não foi configurado corretamente. \r\n\r\n");
            else
            {
                // Subpaths are built by plain concatenation with Windows separators. For a main
                // directory "D:\dados", this checks "D:\dados\nfe\arquivos\assinado". Each missing
                // subdirectory adds its own message.
                if (!Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\arquivos\assinado"))
                    _retorno.Append("## Diretório de arquivos assinados não encontrado. \r\n\r\n");

                if (!Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\arquivos\assinado\cancelamento"))
                    _retorno.Append("## Diretório de arquivos assinados cancelamento não encontrado. \r\n\r\n");

                if (!Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\arquivos\assinado\inutilizacao"))
                    _retorno.Append("## Diretório de arquivos assinados inutilização não encontrado. \r\n\r\n");

                if (!Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\arquivos\gerados"))
                    _retorno.Append("## Diretório de arquivos gerados não encontrado. \r\n\r\n");

                if (!Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\arquivos\PDF"))
                    _retorno.Append("## Diretório de arquivos PDF não encontrado. \r\n\r\n");

                if (!Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\arquivos\procNFe"))
                    _retorno.Append("## Diretório procNfe não encontrado. \r\n\r\n");

                if (!Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\lotes"))
                    _retorno.Append("## Diretório de lotes não encontrado. \r\n\r\n");

                if (
                    !Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\lotes\transmitidos"))
                    _retorno.Append("## Diretório de lotes transmitidos não encontrado. \r\n\r\n");

                if (!Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\retornos"))
                    _retorno.Append("## Diretório de retornos não encontrado. \r\n\r\n");

                if (!Directory.Exists(_configuracao.ConfigNfe.DiretorioPrincipal + @"\nfe\schemas"))
                    _retorno.Append("## Diretório de schemas não encontrado. \r\n\r\n");
            }
            // The schemas directory is a separate setting and is checked whether or not the main
            // directory passed.
            if (
                string.IsNullOrEmpty(_configuracao.ConfigNfe.DiretorioSchemas) || !Directory.Exists(_configuracao.ConfigNfe.DiretorioSchemas))
                _retorno.Append("## O diretório de schemas não foi configurado corretamente. \r\n\r\n");
        }

        /// <summary>
        /// Valida o verProc
        /// </summary>
        private void ValideVerProc()
        {
            if (string.IsNullOrEmpty(_configuracao.ConfigNfe.VersaoProcesso))
                _retorno.Append("## O parâmetro VerProc não foi informado. \r\n\r\n");
        }

        /// <summary>
        /// Valida as configurações de email, 
        /// </summary>
        private void ValideConfigEmail()
        {
            // All four email settings must be non-empty before a connection is tried; otherwise
            // only this message is added.
            if (string.IsNullOrEmpty(_configuracao.ConfigEmail.EnderecoDeEmail) ||
                string.IsNullOrEmpty(_configuracao.ConfigEmail.Porta) ||
                string.IsNullOrEmpty(_configuracao.ConfigEmail.ServidorSmtp)
                || string.IsNullOrEmpty(_configuracao.ConfigEmail.Senha))
                _retorno.Append("## Não foram realizadas as configurações de email para envio da nfe. \r\n\r\n");
            else
            {
                var socket = new TcpClient();
                try
                {
                    // Opens a plain TCP connection only to test reachability; no SMTP exchange or
                    // login takes place. A non-numeric port makes Convert.ToInt32 throw inside the
                    // try, so it is also reported as a connection failure.
                    socket.Connect(_configuracao.ConfigEmail.ServidorSmtp, Convert.ToInt32(_configuracao.ConfigEmail.Porta));
                }
                catch (Exception)
                {
                    _retorno.Append("## Não foi possível realizar conexão com o servidor de email configurado. \r\n\r\n");
                }
                finally
                {
                    socket.Close();
                }
            }
        }
        #endregion Metódos
    }
}
