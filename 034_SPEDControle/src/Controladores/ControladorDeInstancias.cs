/*
 * Holds process-wide references to the SPED fiscal, PIS/COFINS and accountant forms in static
 * fields, so that controllers can share them. ControladorSPEDPrincipal fills the accountant slot,
 * and ControladorDadosContabilista clears it when its form closes. The properties store and return
 * values with no checks.
 */
using System.Windows.Forms;

namespace SPED.Controle.Controladores
{
    public static class ControladorDeInstancias
    {        
        private static Form _spedFiscalInstanciado = null;
        public static Form SpedFiscalInstanciado
        {
            get { return ControladorDeInstancias._spedFiscalInstanciado; }
            set { ControladorDeInstancias._spedFiscalInstanciado = value; }
        }

        private static Form _spedPisCofinsInstanciado = null;
        public static Form SpedPisCofinsInstanciado
        {
            get { return ControladorDeInstancias._spedPisCofinsInstanciado; }
            set { ControladorDeInstancias._spedPisCofinsInstanciado = value; }
        }

        private static Form _telaContabilistaInstanciada = null;
        public static Form TelaContabilistaInstanciada
        {
            get { return ControladorDeInstancias._telaContabilistaInstanciada; }
            set { ControladorDeInstancias._telaContabilistaInstanciada = value; }
        }
    }
}
