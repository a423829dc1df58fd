/*
 * Returns a new ControladorFrmTermoAceiteCancelamentoResponsavelTecnico bound to the given screen,
 * typed as its interface; a new instance is created on every call.
 */
using JalreDex.Controle.Controladores;
using JalreDex.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Criadores
{
    public class CriadorControladorFrmTermoAceiteCancelamentoResponsavelTecnico
    {
        public static IControladorFrmTermoAceiteCancelamentoResponsavelTecnico Crie(ITela tela)
        {
            return new ControladorFrmTermoAceiteCancelamentoResponsavelTecnico(tela);
        }
    }
}
