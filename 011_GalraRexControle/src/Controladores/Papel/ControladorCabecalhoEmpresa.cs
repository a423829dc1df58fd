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
            // The company is kept in a static field and read again through the facade whenever
            // the logged-in company in the current session has a different code.
            var codigo = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo;
            IEmpresa empresa = _empresa;
            if (empresa == null || !Equals(empresa.Codigo, codigo))
            {
                IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
                // The session item "EmpresaLogada" supplies only the code; the full record is then
                // read through the company facade.
                empresa = fachadaEmpresa.Consultar(codigo);
                _empresa = empresa;
            }         

            return empresa;
        }
    }
}
