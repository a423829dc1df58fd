using JalteTia.Seguranca.Contexto;
using GalraRex.Controle.Interfaces.Controladores.Papel;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Controladores.Papel
{
    /// <summary>
    /// Implementa a classe concreta do padrão GRASP Expert referente ao comportamento
    /// e a atividade de Empresa preenchida no cabeçalho dos principais módulos do sistema.
    /// Classe de Responsabilidade dos Padrões GRASP: Controller
    /// </summary>
    public class ControladorCabecalhoEmpresa : IControladorCabecalhoEmpresa
    {
        /// <summary>
        /// Declaração da variável para armazenamento da referência da empresa logada no sistema.
        /// </summary>
        public static IEmpresa _empresa=null;

        /// <summary>
        /// Método para obter a referência da Empresa, que será utilizada para poder efetuar o Download
        /// dos CNAEs na base de dados da aplicação SABRE ou ATENDIMENTO como requisito de configurar
        /// o Módulo Fiscal.                
        /// </summary>      
        /// <returns>Retorna a referência do objeto.</returns>
        public IEmpresa ObtemEmpresa()
        {
            // The company is loaded once and kept in a static field, so every instance in the
            // process shares it and later calls never query the facade again, even if the
            // logged-in company in the session changes.
            if (_empresa == null)
            {
                IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
                // The session item "EmpresaLogada" supplies only the code; the full record is then
                // read through the company facade.
                _empresa = fachadaEmpresa.Consultar(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo);               
            }         

            return _empresa;
        }
    }
}
