/*
 * Keeps the settings the application passes to the NFe library: web-service options, the issuer
 * and its address, e-mail sending, the CSC pair and NFC-e DANFE printing. The constructor fills
 * each of these with defaults. The CfgServico property keeps its own reference, but on every read
 * and write it calls Reflexao.CopiarPropriedades with the library's shared
 * ConfiguracaoServico.Instancia, so the stored object and the singleton stay in step.
 */
using System.Windows;
using DFe.Utils;
using Microsoft.Win32;
using NFe.Classes.Informacoes.Emitente;
using NFe.Danfe.Base;
using NFe.Danfe.Base.NFCe;
using NFe.Utils;
using NFe.Utils.Email;
using ZeusConector.Properties;
using MessageBox = System.Windows.MessageBox;

namespace ZeusConector
{
    /// <summary>
    ///     Classe responsável por armazenar as configurações globais
    /// </summary>
    public class ConfiguracaoApp
    {
        /// <summary>
        /// Backing field for CfgServico; go through the property so the copy with the singleton
        /// runs on each access.
        /// </summary>
        private ConfiguracaoServico _cfgServico;

        /// <summary>
        ///     Construtor
        /// </summary>
        public ConfiguracaoApp()
        {
            //Servicos
            CfgServico = ConfiguracaoServico.Instancia;
            // These writes go through the getter, and after the assignment above the field refers
            // to ConfiguracaoServico.Instancia itself, so the defaults land on the shared
            // singleton.
            CfgServico.tpAmb = NFe.Classes.Informacoes.Identificacao.Tipos.TipoAmbiente.Homologacao;
            CfgServico.tpEmis = NFe.Classes.Informacoes.Identificacao.Tipos.TipoEmissao.teNormal;
            // Takes whatever protocol set the process-wide ServicePointManager holds at the moment
            // the object is built.
            CfgServico.ProtocoloDeSeguranca = System.Net.ServicePointManager.SecurityProtocol;

            //Emitente
            Emitente = new emit {CPF = "", CRT = CRT.SimplesNacional};
            EnderecoEmitente = new enderEmit();

            //Email
            ConfiguracaoEmail = new ConfiguracaoEmail("email@dominio.com", "senha", "Envio de NFE", Resources.MensagemHtml, "smtp.dominio.com",
                587, true, true, 100000, true);

            //Csc
            ConfiguracaoCsc = new ConfiguracaoCsc("000001", "");

            //DANFCE
            ConfiguracaoDanfeNfce = new ConfiguracaoDanfeNfce(NfceDetalheVendaNormal.DuasLinhas, NfceDetalheVendaContigencia.DuasLinhas,
                null, false, 4.5f, 4.5f, NfceModoImpressao.Unica, false, NfceLayoutQrCode.Abaixo);
        }

        /// <summary>
        ///     Configuracao dos serviços da nfe
        /// </summary>
        public ConfiguracaoServico CfgServico
        {
            // Runs the copy between the singleton and the stored object before returning the
            // stored one.
            get
            {
                Reflexao.CopiarPropriedades(ConfiguracaoServico.Instancia, _cfgServico);
                return _cfgServico;
            }
            // Stores the new reference, then runs the same copy with the singleton as first
            // argument and the new object as second.
            set
            {
                _cfgServico = value;
                Reflexao.CopiarPropriedades(ConfiguracaoServico.Instancia, value);
            }
        }

        /// <summary>
        ///     Configurações do emitente
        /// </summary>
        public emit Emitente { get; set; }

        /// <summary>
        ///     Configurações do endereço do emitente
        /// </summary>
        public enderEmit EnderecoEmitente { get; set; }

        /// <summary>
        ///     Configurações do envio de e-mail
        /// </summary>
        public ConfiguracaoEmail ConfiguracaoEmail { get; set; }

        /// <summary>
        /// CSC identifier and code for NFC-e; the constructor sets the identifier to "000001".
        /// </summary>
        public ConfiguracaoCsc ConfiguracaoCsc { get; set; }

        /// <summary>
        ///     Configurações para os danfe da nfce
        /// </summary>
        public ConfiguracaoDanfeNfce ConfiguracaoDanfeNfce { get; set; }
    }

    /// <summary>
    /// Holds a CSC identifier and CSC value. The parameterless constructor is private, so other
    /// code must supply both values through the public constructor.
    /// </summary>
    public class ConfiguracaoCsc
    {
        public ConfiguracaoCsc(string cIdToken, string csc)
        {
            CIdToken = cIdToken;
            Csc = csc;
        }

        private ConfiguracaoCsc()
        {
            
        }
        public string CIdToken { get; set; }
        public string Csc { get; set; }
    }
}
