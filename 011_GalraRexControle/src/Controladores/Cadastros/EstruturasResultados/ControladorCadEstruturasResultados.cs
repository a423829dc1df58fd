/*
 * Maintains result structures (EstruturaResultados) by numeric code. Salvar decides create or edit
 * from Codigo, while Excluir and Obter call FachadaCadastroGeral and FachadaConsultaCadastroGeral
 * directly. ObterContaContabil resolves a ledger account by string code. The string-keyed Excluir
 * and Obter and the two-argument Salvar return null.
 */
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using GalraRex.DominioProblema.Cadastros;

namespace GalraRex.Controle.Controladores.Cadastros.EstruturasResultados
{
    public class ControladorCadEstruturasResultados : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return new FachadaCadastroGeral().DestruirEstruturaResultados(
                codigo);
        }

        public override Retorno Salvar(object entidade)
        {
            FachadaCadastroGeral fachada = new FachadaCadastroGeral();

            EstruturaResultados estrutura = (EstruturaResultados)entidade;

            // A zero Codigo creates a new structure; any other value edits the stored one.
            if (estrutura.Codigo == 0)
            {
                return fachada.CriarEstruturaResultados(estrutura);
            }
            else
            {
                return fachada.EditarEstruturaResultados(estrutura);
            }
        }
        
        public override Retorno Salvar(object entidade, bool alterar)
        {
            return null;
        }
        
        public override object Obter(long codigo)
        {
            return new FachadaConsultaCadastroGeral().
                ObterEstruturaResultados(codigo);
        }

        /// <summary>
        /// Ledger accounts are looked up by string code, unlike the numeric key used for the
        /// structure itself.
        /// </summary>
        public ContaContabil ObterContaContabil(string codigo)
        {
            return new FachadaConsultaCadastroGeral().
                ObterContaContabil(codigo);
        }

        public override Retorno Excluir(string codigo)
        {
            return null;
        }

        public override object Obter(string codigo)
        {
            return null;
        }
    }
}
