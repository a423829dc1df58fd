/*
 * Fills the NF-e web service URLs in the current user's registry from an XML catalog on disk.
 * AtualizaWebServicesNoRegistroWindows reads state, process version and environment from the nfe
 * key through RetornaDoRegistro, then loads the catalog. It picks the producao or homologacao
 * webservice section, maps several states to a shared authorizer code, and looks up one URL per
 * function for that state and version. SalvaWebServicesNoRegistro then writes all nine values back
 * to the same key, storing an empty string wherever no entry matched. Both registry keys are
 * opened writable when the object is constructed.
 */
using Microsoft.Win32;
using nfe.Adapter.Interfaces;
using System;
using System.Linq;
using System.Xml.Linq;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;

namespace nfe.Adapter
{
    public class UtilitarioConfiguracaoNfe : IUtilitarioConfiguracaoNfe
    {
        /// <summary>
        /// OpenSubKey gives null when the key is missing. RetornaDoRegistro then catches the
        /// resulting exception and returns "", so the update stops at its guard.
        /// </summary>
        RegistryKey regNfe = Registry.CurrentUser.OpenSubKey(@"nfe", true);
        RegistryKey regNfeEmail = Registry.CurrentUser.OpenSubKey(@"nfe\eMail", true);

        /// <summary>
        /// Any failure is caught, shown in a message box and turned into "". This covers a missing
        /// value (GetValue gives null, so ToString throws) and a null key, so callers must treat ""
        /// as not found.
        /// </summary>
        public static string RetornaDoRegistro(string nomeDoCampo, RegistryKey registro)
        {
            string valor;
            try
            {
                valor = registro.GetValue(nomeDoCampo).ToString();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + "Provável nome do campo do registro informado incorretamente.");
                valor = "";
            }
            return valor;
        }

        /// <summary>
        /// Writes each URL as a string value under the nfe key with fixed value names. An empty
        /// argument overwrites any earlier URL with "".
        /// </summary>
        private void SalvaWebServicesNoRegistro(
            string strAutorizacao,
            string RetAutorizacao,
            string Cancelamento,
            string Inutilizacao,
            string ConsultaProtocolo,
            string StatusServico,
            string ConsultaCadastro,
            string RecepcaoEvento,
            string Manisfestacao)
        {
            // Requires regNfe to be non-null and writable, which the constructor's OpenSubKey(...,
            // true) call provides only when the key exists.
            regNfe.SetValue("NfeAutorizacao", strAutorizacao);
            regNfe.SetValue("NfeRetAutorizacao", RetAutorizacao);
            regNfe.SetValue("NfeCancelamento", Cancelamento);
            regNfe.SetValue("NfeInutilizacao", Inutilizacao);
            regNfe.SetValue("NfeConsultaProtocolo", ConsultaProtocolo);
            regNfe.SetValue("NfeStatusServico", StatusServico);
            regNfe.SetValue("NfeConsultaCadastro", ConsultaCadastro);
            regNfe.SetValue("NFeRecepcaoEvento", RecepcaoEvento);
            regNfe.SetValue("NfeManifestacao", Manisfestacao);
        }

        /// <summary>
        /// Needs no earlier call beyond construction and can be run again, overwriting the nine
        /// values each time.
        /// </summary>
        public void AtualizaWebServicesNoRegistroWindows()
        {
            // State, process version and environment are required. Without them the method returns before
            // touching the file or the registry.
            var estado = RetornaDoRegistro("UnidadeFederada", regNfe);
            var verProc = RetornaDoRegistro("VerProc", regNfe);
            // A missing Ambiente comes back as "", and is treated as not configured.
            var strAmbiente = RetornaDoRegistro("Ambiente", regNfe);
            string strBase;

            if (estado == "" || verProc == "" || strAmbiente == "")
                return;
            // int.Parse throws FormatException for a non-numeric Ambiente such as "abc", and
            // nothing here catches it.
            int ambiente = int.Parse(strAmbiente);

            // The catalog path is fixed. If the file is absent, the user is told and the registry
            // is left untouched.
            var strCaminhoWebServices = @"c:\sabre\xml\xml_Macro.xml";
            XDocument xDocWebServices;
            if (System.IO.File.Exists(strCaminhoWebServices))
            {
                xDocWebServices = XDocument.Load(strCaminhoWebServices);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("O arquivo xml com os webservices nao se encontra na pasta c:\\sabre\\xml\\xml_Macro.xml", "Arquivo não encontrado");
                return;
            }

            // Only the value of TpcnTipoAmbiente.taProducao selects the producao section; any
            // other number selects homologacao.
            if (ambiente == (int)TpcnTipoAmbiente.taProducao)
            {
                strBase = "producao" + "|" + "webservice";
            }
            else
            {
                strBase = "homologacao" + "|" + "webservice";
            }

            // The states listed here are replaced by the shared codes SVRS or SVAN before the
            // lookup, so "SC" is searched as "SVRS". Any other state, such as "SP", is searched
            // under its own code.
            switch (estado)
            {
                case "AC":
                case "AL":
                case "AP":
                case "DF":
                case "PB":
                case "RJ":
                case "RN":
                case "RO":
                case "RR":
                case "SC":
                case "SE":
                case "TO":
                    estado = "SVRS";
                    break;

                case "MA":
                case "PA":
                case "PI":
                    estado = "SVAN";
                    break;
            }

            // strBase packs the section and element names. For "producao|webservice", index 0
            // ("producao") must be the parent's name and index 1 ("webservice") the element's
            // name.
            var xmlProducaoAdd =
              from e in xDocWebServices.Root.DescendantsAndSelf()
              where e.Name == strBase.Split('|')[1] && e.Parent.Name == strBase.Split('|')[0]
              select e;

            // DescendantsAndSelf includes the section elements themselves, and
            // Attribute(...).Value is read directly, so every visited element must carry idfuncao,
            // idestado and idversao. The version must equal the VerProc text exactly.
            var xmlEstadoAdd =
              from e in xmlProducaoAdd.DescendantsAndSelf()
              where e.Attribute("idfuncao").Value == "NfeAutorizacao" &&
              e.Attribute("idestado").Value == estado &&
              e.Attribute("idversao").Value == verProc
              select e;


            // Find returns the first match in document order named webservice, or null when the
            // state, version or function has no entry.
            var strUrlAutorizacao = xmlEstadoAdd.ToList().Find(
            e => e.Name == "webservice"
            );
            // A null match becomes string.Empty, which is later written to the registry as the
            // URL. The same pattern repeats for each function below.
            var strAutorizacao = (strUrlAutorizacao != null) ? strUrlAutorizacao.Attribute("url").Value : string.Empty;


            var xmlEstadoRetAutorizacao =
            from e in xmlProducaoAdd.DescendantsAndSelf()
            where e.Attribute("idfuncao").Value == "NfeRetAutorizacao" &&
            e.Attribute("idestado").Value == estado &&
            e.Attribute("idversao").Value == verProc
            select e;

            var strUrlRetAutorizacao = xmlEstadoRetAutorizacao.ToList().Find(
            e => e.Name == "webservice"
            );
            var RetAutorizacao = (strUrlRetAutorizacao != null) ? strUrlRetAutorizacao.Attribute("url").Value : string.Empty;

            var xmlEstadoCancelamento =
            from e in xmlProducaoAdd.DescendantsAndSelf()
            where e.Attribute("idfuncao").Value == "NfeCancelamento" &&
            e.Attribute("idestado").Value == estado &&
            e.Attribute("idversao").Value == verProc
            select e;

            var strURLCancelamento = xmlEstadoCancelamento.ToList().Find(
            e => e.Name == "webservice"
            );
            var Cancelamento = (strURLCancelamento != null) ? strURLCancelamento.Attribute("url").Value : string.Empty;

            var xmlEstadoInutilizacao =
            from e in xmlProducaoAdd.DescendantsAndSelf()
            where e.Attribute("idfuncao").Value == "NfeInutilizacao" &&
            e.Attribute("idestado").Value == estado &&
            e.Attribute("idversao").Value == verProc
            select e;

            var strUrlInutilizacao = xmlEstadoInutilizacao.ToList().Find(
            e => e.Name == "webservice"
            );
            var Inutilizacao = (strUrlInutilizacao != null) ? strUrlInutilizacao.Attribute("url").Value : string.Empty;

            var xmlEstadoProtocolo =
            from e in xmlProducaoAdd.DescendantsAndSelf()
            where e.Attribute("idfuncao").Value == "NfeConsultaProtocolo" &&
            e.Attribute("idestado").Value == estado &&
            e.Attribute("idversao").Value == verProc
            select e;

            var strUrlProtocolo = xmlEstadoProtocolo.ToList().Find(
            e => e.Name == "webservice"
            );
            var ConsultaProtocolo = (strUrlProtocolo != null) ? strUrlProtocolo.Attribute("url").Value : string.Empty;

            var xmlEstadoStatusServico =
            from e in xmlProducaoAdd.DescendantsAndSelf()
            where e.Attribute("idfuncao").Value == "NfeStatusServico" &&
            e.Attribute("idestado").Value == estado &&
            e.Attribute("idversao").Value == verProc
            select e;

            var strUrlStatusServico = xmlEstadoStatusServico.ToList().Find(
            e => e.Name == "webservice"
            );
            var StatusServico = (strUrlStatusServico != null) ? strUrlStatusServico.Attribute("url").Value : string.Empty;

            var xmlEstadoConsultaCadastro =
            from e in xmlProducaoAdd.DescendantsAndSelf()
            where e.Attribute("idfuncao").Value == "NfeConsultaCadastro" &&
            e.Attribute("idestado").Value == estado &&
            e.Attribute("idversao").Value == verProc
            select e;

            var strUrlConsultaCadastro = xmlEstadoConsultaCadastro.ToList().Find(
            e => e.Name == "webservice"
            );
            var ConsultaCadastro = (strUrlConsultaCadastro != null) ? strUrlConsultaCadastro.Attribute("url").Value : string.Empty;

            var xmlEstadoRecepcaoEvento =
            from e in xmlProducaoAdd.DescendantsAndSelf()
            where e.Attribute("idfuncao").Value == "NfeRecepcaoEvento" &&
            e.Attribute("idestado").Value == estado &&
            e.Attribute("idversao").Value == verProc
            select e;

            var strUrlRecepcaoEvento = xmlEstadoRecepcaoEvento.ToList().Find(
            e => e.Name == "webservice"
            );
            var RecepcaoEvento = (strUrlRecepcaoEvento != null) ? strUrlRecepcaoEvento.Attribute("url").Value : string.Empty;

            var xmlEstadoManifestacao =
            from e in xmlProducaoAdd.DescendantsAndSelf()
            where e.Attribute("idfuncao").Value == "NfeRecepcaoEvento" &&
            e.Attribute("idestado").Value == estado &&
            e.Attribute("idversao").Value == verProc
            select e;

            var strUrlManifestacao = xmlEstadoManifestacao.ToList().Find(
            e => e.Name == "webservice"
            );
            var Manisfestacao = (strUrlManifestacao != null) ? strUrlManifestacao.Attribute("url").Value : string.Empty;

            // Called only after all lookups, so all nine values are written together even when
            // some are empty.
            SalvaWebServicesNoRegistro(
            strAutorizacao,
            RetAutorizacao,
            Cancelamento,
            Inutilizacao,
            ConsultaProtocolo,
            StatusServico,
            ConsultaCadastro,
            RecepcaoEvento,
            Manisfestacao
            );
        }
    }
}
