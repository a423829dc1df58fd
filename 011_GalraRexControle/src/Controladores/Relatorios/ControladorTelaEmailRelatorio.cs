/*
 * Ensures the report email screen has at least one recipient group, customers or suppliers, ticked
 * before sending.
 */
using GalraRex.Controle.Interfaces.CIH.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Relatorios;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Enumeradores.Apresentacao;

namespace GalraRex.Controle.Controladores.Relatorios
{
    class ControladorTelaEmailRelatorio : IControladorTelaEmailRelatorio
    {
        private readonly ITelaEmailRelatorio _telaEmail;

        public ControladorTelaEmailRelatorio(ITelaEmailRelatorio telaEmail)
        {
            this._telaEmail = telaEmail;
        }

        public void VerificaCheckBoxClienteFornecedor()
        {
            // The body runs at most once. When neither box is ticked, it shows a notice and ticks
            // both, which ends the loop.
            while (!_telaEmail.CheckBoxClienteMarcado && !_telaEmail.CheckBoxFornecedorMarcado)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Para que e-mail seja enviado pelo menos um destinatário deve ser marcado.", EnumeradorTipoMensagem.INFORMATIVA);

                _telaEmail.CheckBoxClienteMarcado = true;
                _telaEmail.CheckBoxFornecedorMarcado = true;
            }
        }
    }
}
