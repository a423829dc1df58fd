/*
 * Intercepts the print control's SendPdf command and runs the supplied e-mail delegate in its
 * place.
 */
using DevExpress.XtraPrinting;
using GalraRex.PrototipoCriador.Uteis.Delegados;

namespace GalraRex.CIH_WinForms.Relatorios
{
    public class SendPdfCommandHandler : ICommandHandler
    {
        private readonly DefinicoesDelegacoes.ExecutaEnvioEmail _metodo;

        public SendPdfCommandHandler(DefinicoesDelegacoes.ExecutaEnvioEmail metodo)
        {
            _metodo = metodo;
        }

        public virtual void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl control, ref bool handled)
        {
            // Handled is set before the check, so every command that reaches this method is marked
            // handled, even when the delegate is not run.
            handled = true;
            if (!CanHandleCommand(command, control))
                return;
            
            _metodo();
        }

        public virtual bool CanHandleCommand(PrintingSystemCommand command, IPrintControl control)
        {
            return command == PrintingSystemCommand.SendPdf;
        }
    }
}
