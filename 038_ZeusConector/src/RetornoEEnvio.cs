/*
 * Event arguments carrying the XML text sent to and received from an MDFe service, copied from a
 * RetornoBase result.
 */
using NFe.Utils;

namespace ZeusConector
{
    public class RetornoEEnvio : System.EventArgs
    {
        public RetornoEEnvio(MDFe.Classes.Retorno.RetornoBase retorno)
        {
            Envio = retorno.EnvioXmlString;
            Retorno = retorno.RetornoXmlString;
        }

        public string Envio { get; set; }
        public string Retorno { get; set; }
    }
}
