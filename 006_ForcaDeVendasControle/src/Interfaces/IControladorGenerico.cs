/*
 * Contract shared by the register controllers: look up and delete by numeric code, save an object,
 * and validate its fields.
 */
using JalteTia.DominioProblema;
namespace ForcaDeVendas.Controle.Interfaces
{
    public interface IControladorGenerico
    {
        object Pesquisar(long codigo);

        Retorno Excluir(long codigo);

        Retorno Salvar(object objeto);

        Retorno VerificarCampos(object objeto);
    }
}
