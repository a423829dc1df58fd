using JalteTia.Enumeradores.Seguranca;

namespace JalteTia.Seguranca.Interfaces
{
    ///<summary>Esta interface representa uma crendencial de acesso no sistema
    ///</summary>
    public interface ICredencial
    {
        ///<summary>Propriedade com o código da credencial no banco de dados
        ///</summary>
        long Codigo { get; set; }

        ///<summary>Propriedade código da credencial no banco de dados, quando aplicado interoperabilidade
        ///</summary>
        string CodigoInterop { get; set; }

        ///<summary>Propriedade com o código de login da credencial
        ///</summary>
        string Login { get; set; }

        ///<summary>Propriedade com a senha da credencial
        ///</summary>
        string Senha { get; set; }
    
        ///<summary>Propriedade com o código da empresa da credencial
        ///</summary>
        long CodigoEmpresa { get; set; }

        ///<summary>Propriedade com o código da sessão da credencial
        ///</summary>
        string SessaoID { get; set; }
        
        ///<summary>Propriedade com o tipo de usuário da credencial
        ///</summary>
        ETipoUsuario TipoUsuario { get; set; }
    }
}
