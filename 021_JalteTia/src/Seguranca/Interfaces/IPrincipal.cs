using System.Runtime.Serialization;
using JalteTia.Seguranca.Autorizacao;
using JalteTia.Seguranca.Contexto;

namespace JalteTia.Seguranca.Interfaces
{
    ///<summary>Esta interface representa um principal no sistema
    ///</summary>
    public interface IPrincipal : ISerializable
    {
        /// <summary>Propriedade que retorna o contexto da sessão
        ///</summary>
        SessaoPrincipal Sessao { get; }

        /// <summary>Propriedade com a credencial do usuário
        ///</summary>
        ICredencial Credencial { get; set; }

        /// <summary>Propriedade com o endereço do host
        ///</summary>
        string EnderecoHost { get; set; }

        /// <summary>Propriedade com o nome do Host
        ///</summary>
        string NomeHost { get; set; }

        ///<summary>Indica se o usuário está autorizado e fazer algo
        ///</summary>
        ///<param name="diretiva">Diretiva que será avaliada</param>
        ///<returns>Verdadeiro ou faloso</returns>
        bool EstaAutorizado(string diretiva);

        ///<summary>Indica se o usuário está autenticado 
        ///</summary>
        bool EstaAutenticado();

        ///<summary>Indica se é necessário confirmar a senha
        ///</summary>
        ///<param name="diretiva">Diretiva que será avaliada</param>
        ///<returns>Verdadeiro ou faloso</returns>
        bool ExigeConfirmacaoSenha(string diretiva);
       
        ///<summary>Confirma a senha 
        ///</summary>
        ///<param name="senha">Senha que será avaliada</param>
        ///<returns>Resposta da autorização</returns>
        RespostaAutorizacao ConfirmeSenha(string senha);

        ///<summary>Obtém o mapa de visibilidade de acordo com o usuário
        ///</summary>
        ///<returns>Um objeto que implemente a interface IMapaVisibilidade</returns>
        IMapaVisibilidade ObtenhaVisibilidade();

        ///<summary>Finaliza a sessão
        ///</summary>
        void FinalizaSessao();
        
    }
    
}
