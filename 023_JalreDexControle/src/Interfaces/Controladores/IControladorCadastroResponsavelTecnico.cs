/*
 * Controller for the RT screen: it searches RTs and users, saves, deletes and clears. It sets the
 * company from a code string.
 */
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;


namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorCadastroResponsavelTecnico
    {
        IResponsavelTecnico ResponsavelTecnico { get; }

        void BuscaRT(IPesquisaResponsavelTecnico formPesquisa);
        /// <summary>
        /// The user search screen type is written fully qualified from the DradaRix namespace.
        /// </summary>
        void BuscaUsuario(DradaRix.Controle.Interfaces.CIH.IPesquisaUsuario formPesquisa);
        void SalvarResponsavel();
        void ExcluirResponsavel();
        void LimparTela();
        /// <summary>
        /// The company is given as a code string, not as an IEmpresa.
        /// </summary>
        void DefinirEmpresa(string strCodigo);
    }
}
