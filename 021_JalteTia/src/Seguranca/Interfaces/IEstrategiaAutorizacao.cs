using JalteTia.Seguranca.Autorizacao;

namespace JalteTia.Seguranca.Interfaces
{
    ///<summary>Esta interface representa uma estratégia de autorizacao no sistema
    ///</summary>
    public interface IEstrategiaAutorizacao
    {
        ///<summary>Indica se o usuário está autorizado e fazer algo
        ///</summary>
        ///<param name="Usuario">Usuário que será avaliado</param>
        ///<param name="Diretiva">Diretiva com a atividade a ser avaliada</param>
        ///<returns>Verdadeiro ou false</returns>
        bool EstaAutorizado(ICredencial Usuario, string Diretiva);

        ///<summary>Indica se é necessário confirmar a senha
        ///</summary>
        ///<param name="Usuario">Usuário que será avaliado</param>
        ///<param name="Diretiva">Diretiva com a atividade a ser avaliada</param>
        ///<returns>Verdadeiro ou false</returns>
        bool ExigeConfirmacaoSenha(ICredencial Usuario, string Diretiva);

        ///<summary>Confirma a senha
        ///</summary>
        ///<param name="Usuario">Usuário que será avaliado</param>
        ///<param name="Senha">Senha que será avaliada</param>
        ///<returns>Resposta da autorização</returns>
        RespostaAutorizacao ConfirmeSenha(ICredencial Usuario, string Senha);
        
        ///<summary>Obtém o mapa de visibilidade
        ///</summary>
        ///<param name="Usuario">Usuário que será avaliado</param>
        ///<param name="Diretiva">Diretiva com a atividade a ser avaliada</param>
        ///<returns>Um objeto que implemente a interface IMapaVisibilidade</returns>
        IMapaVisibilidade ObtenhaVisibilidade(ICredencial Usuario, string Diretiva);
    }
}
