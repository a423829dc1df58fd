using JalteTia.Seguranca.Autenticacao;

namespace JalteTia.Seguranca.Interfaces
{
    ///<summary>Esta interface representa uma estrategia de autenticação no sistema
    ///</summary>
    public interface IEstrategiaAutenticacao
    {
        ///<summary>Valida a credencial do sistema
        ///</summary>
        ///<returns>Resposta de autenticacao</returns>
        RespostaAutenticacao Autentique();

        ///<summary>Valida a credencial informada no sistema
        ///</summary>
        ///<param name="credencial">Credencial que será verificada</param>
        ///<returns>Resposta de autenticacao</returns>
        RespostaAutenticacao Autentique(ICredencial credencial);

        ///<summary>Troca a senha da credencial informada e retorna a resposta da operação
        ///</summary>
        ///<param name="credencial">Credencial que será alterada</param>
        ///<param name="novaSenha">Nova senha que será atribuída</param>
        ///<returns>Resposta de alteração</returns>
        RespostaAutenticacao TroqueSenha(ICredencial credencial, string novaSenha);

         ///<summary>Confirma a senha da credencial
        ///</summary>
        ///<param name="credencial">Credencial que será confirmada</param>
        ///<param name="confirmacao">Senha que deve ser confirnmada</param>
        ///<returns>Resposta da confirmação</returns>
        RespostaAutenticacao ConfirmeLogin(ICredencial credencial, string confirmacao);

         ///<summary>Ecerra a sessão da credencial
        ///</summary>
        ///<param name="credencial">Credencial que encerrar a sessão</param> 
        void FinalizaSessao(ICredencial credencial);

        ///<summary>Obtém o principal autenticado
        ///</summary>
        ///<returns>Principal autenticado</returns>
        IPrincipal ObtenhaPrincipalAutenticado();

        /// <summary>
        /// Overload that takes and returns the concrete Credencial type rather than ICredencial or
        /// RespostaAutenticacao; the other authentication calls report their outcome in a
        /// RespostaAutenticacao.
        /// </summary>
        Credencial Autenticar(Credencial credencial);
    }
}
