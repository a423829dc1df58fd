/*
 * Static factories for the registration screen controllers: attribute categories and details,
 * laboratory, prescriber, work order prescription, patient, prescription and technical manager.
 * Each method passes the screen to a new controller and returns it typed as the matching interface
 * from JalreDex.Controle.Interfaces.Controladores, written fully qualified. Nothing is cached:
 * every call creates a new controller, so its in-memory state, such as the category cache of
 * ControladorCadastroAtributosDetalhe, starts empty.
 */
using JalreDex.Controle.Controladores;
using JalreDex.Controle.Interfaces.CIH;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Controladores.WizardReceituario;


namespace JalreDex.Controle.Criadores
{
    public class CriadorControladoresCadastros
    {
        public static JalreDex.Controle.Interfaces.Controladores.IControladorCadastroAtributosDetalhes
            CrieCtrlCadAtributosDetalhe(ITela tela)
        {
            // The screen must implement ICadastroAtributosDetalhe, because the controller casts it
            // in its constructor.
            return new ControladorCadastroAtributosDetalhe(tela);
        }

        public static JalreDex.Controle.Interfaces.Controladores.IControladorCadastroLaboratorio
           CrieCtrlCadLaboratrio(ITela tela)
        {
            return new ControladorCadastroLaboratorio(tela);
        }
        
        public static JalreDex.Controle.Interfaces.Controladores.IControladorCadastroPrescritor CrieCtrlCadPrescritor(ITela tela)
        {
            return new ControladorCadastroPrescritor(tela);
        }

        public static JalreDex.Controle.Interfaces.Controladores.IControladorCadastroOrdemServicoPrescricao CrieCtrlCadOrdemServicoPrescricao(ITela tela)
        {
            return new ControladorCadastroOrdemServicoPrescricao(tela);
        }

        public static JalreDex.Controle.Interfaces.Controladores.IControladorCadastroPaciente CrieCtrlCadPaciente(ITela tela)
        {
            return new ControladorCadastroPaciente(tela);
        }

        public static JalreDex.Controle.Interfaces.Controladores.IControladorCadastroPrescricao CrieCtrlCadPrescricao(ITela tela)
        {
            return new ControladorCadastroPrescricao(tela);
        }

        public static JalreDex.Controle.Interfaces.Controladores.IControladorCadastroResponsavelTecnico CrieCtrlCadResponsavelTecnico(ITela tela)
        {
            return new ControladorCadastroResponsavelTecnico(tela);
        }
    }
}
