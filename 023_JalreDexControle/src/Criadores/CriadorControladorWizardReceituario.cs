/*
 * Chooses the controller for each step of the prescription wizard. ProximoPasso is passed by
 * reference and names the step whose controller the next forward call will build. CrieProximo
 * builds that controller and advances the variable one step. CrieAnterior builds the controller
 * that comes before the current one and sets the variable to the step after it. Steps are compared
 * by Identificador.
 */
using JalreDex.Controle.Controladores.WizardReceituario;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores;

namespace JalreDex.Controle.Criadores
{
    public class CriadorControladorWizardReceituario
    {
        /// <summary>
        /// Example: on the prescription screen ProximoPasso is PassoLaboratorio, so going back
        /// builds ControladorPrescritorPaciente and resets ProximoPasso to PassoReceituario, ready
        /// for a later CrieProximo. For steps with nothing before them it returns null and leaves
        /// ProximoPasso unchanged.
        /// </summary>
        public static IControladorWizardReceituario CrieAnterior(ITela tela, ref EPassoWizardReceituario ProximoPasso)
        {
            if (ProximoPasso.Identificador == EPassoWizardReceituario.PassoLaboratorio.Identificador)
            {
                ProximoPasso = EPassoWizardReceituario.PassoReceituario;
                return new ControladorPrescritorPaciente(tela);
            }
            else if (ProximoPasso.Identificador == EPassoWizardReceituario.PassoResumo.Identificador)
            {
                ProximoPasso = EPassoWizardReceituario.PassoLaboratorio;
                return new ControladorPrescricao(tela);
            }
            else if (ProximoPasso.Identificador == EPassoWizardReceituario.PassoFinal.Identificador)
            {
                ProximoPasso = EPassoWizardReceituario.PassoResumo;
                return new ControladorLaboratorio(tela);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Walks PrescritorPaciente, Receituario, Laboratorio, Resumo and then Final, building the
        /// matching controller at each step. At PassoFinal or any other step it returns null and
        /// leaves ProximoPasso unchanged.
        /// </summary>
        public static IControladorWizardReceituario CrieProximo(ITela tela, ref EPassoWizardReceituario ProximoPasso)
        {
            if (ProximoPasso.Identificador == EPassoWizardReceituario.PassoPrescritorPaciente.Identificador)
            {
                ProximoPasso = EPassoWizardReceituario.PassoReceituario;
                return new ControladorPrescritorPaciente(tela);
            }
            else if (ProximoPasso.Identificador == EPassoWizardReceituario.PassoReceituario.Identificador)
            {
                ProximoPasso = EPassoWizardReceituario.PassoLaboratorio;
                return new ControladorPrescricao(tela);
            }
            else if (ProximoPasso.Identificador == EPassoWizardReceituario.PassoLaboratorio.Identificador)
            {
                ProximoPasso = EPassoWizardReceituario.PassoResumo;
                return new ControladorLaboratorio(tela);
            }
            else if (ProximoPasso.Identificador == EPassoWizardReceituario.PassoResumo.Identificador)
            {
                ProximoPasso = EPassoWizardReceituario.PassoFinal;
                return new ControladorResumo(tela);
            }
            else
            {
                return null;
            }
        }
    }
}
