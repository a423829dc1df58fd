using GalraRex.DominioProblema.Contabil;
using GalraRex.FachadaPersistencia.Fachadas.Contabil;
using JalteTia.DominioProblema;
using JalteTia.Seguranca.Contexto;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas;

namespace GalraRex.Controle.Controladores.Contabil
{
    /// <summary>
    /// Classe que representa o controlador das contas padrão do sistema
    /// </summary>
    public class ControladorContasPadrao
    {
        /// <summary>
        /// Método para obter o objeto de conta a partir do paginador de contas
        /// </summary>
        /// <param name="conta">Conta a ser consultada</param>
        /// <returns></returns>
        public ContaContabil ObterConta(string conta)
        {
            // Accounts are looked up through the registry query facade, not FachadaContasPadrao.
            FachadaConsultaCadastroGeral fachada = new FachadaConsultaCadastroGeral();
            return fachada.ObterContaContabil(conta);
        }

        /// <summary>
        /// Método para salvar as contas padrão do sistema
        /// </summary>
        /// <param name="contas">Conjunto de contas contábeis padrãp</param>
        /// <returns></returns>
        public Retorno SalvarContas(ContasPadrao contas)
        {            
            // A new facade is created per call; this controller keeps no state between calls.
            FachadaContasPadrao fachada = new FachadaContasPadrao();
            return fachada.SalvarContas(contas);
        }

        /// <summary>
        /// Método para obter as contas padrão do sistema
        /// </summary>
        /// <returns></returns>
        public ContasPadrao ObterContas()
        {
            FachadaContasPadrao fachada = new FachadaContasPadrao();
            return fachada.ObterContasPadrao();
        }

        /// <summary>
        /// Método para obter permissão de configurar as contas do plano
        /// </summary>
        /// <returns>Verdadeiro se a configurar neste momento, senão false.</returns>
        public bool ObterPermissaoFormatoPlanoContas()
        {
            // The permission is checked for the code of the "Credencial" item in the current
            // session, so a session without that item fails here.
            return new FachadaContasPadrao().ObterPermissaoFormatoPlanoContas(ContextoPrincipal.Principal.Sessao.ObtenhaItem<JalteTia.Seguranca.Interfaces.ICredencial>("Credencial").Codigo);
        }
    }
}
