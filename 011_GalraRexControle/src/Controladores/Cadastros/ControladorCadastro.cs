/*
 * Defines the contract each registration controller implements: delete, save and read, each
 * offered by numeric code and by string code, with a second Salvar that takes an alterar flag.
 */
using JalteTia.DominioProblema;
namespace GalraRex.Controle.Controladores.Cadastros
{
    public abstract class ControladorCadastro
    {
        public abstract Retorno Excluir(long codigo);
        public abstract Retorno Excluir(string codigo);
        public abstract Retorno Salvar(object entidade);
        public abstract Retorno Salvar(object entidade, bool alterar);
        public abstract object Obter(long codigo);
        public abstract object Obter(string codigo);
    }
}
