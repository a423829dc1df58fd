/*
 * Maintains fixed-asset registrations through the ControladorCadastro contract, keyed by numeric
 * code. Salvar picks create or edit from the entity's Codigo, while Excluir and Obter call the
 * registry facades directly. Extra lookups fetch a product or ledger account by string code and an
 * asset usage by numeric code.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace GalraRex.Controle.Controladores.Cadastros.BensImobilizados
{
    public class ControladorCadBemImobilizado : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return new FachadaCadastroGeral().DestruirBemImobilizado(codigo);
        }

        public override Retorno Salvar(object entidade)
        {
            FachadaCadastroGeral fachada = new FachadaCadastroGeral();

            // Passing anything other than a Bemimobilizado makes this cast throw
            // InvalidCastException. A null entity fails when Codigo is read.
            Bemimobilizado bemImobilizado = (Bemimobilizado)entidade;

            // A Codigo of 0 marks a record not yet stored, so it is created; any other code edits
            // the existing record.
            if (bemImobilizado.Codigo == 0)
            {
                return fachada.CriarBemImobilizado(bemImobilizado);
            }
            else
            {
                return fachada.EditarBemImobilizado(bemImobilizado);
            }
        }

        public override object Obter(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterBemImobilizado(codigo);
        }

        public Produto ObterProduto(string codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterProduto(codigo);
        }

        public ContaContabil ObterContaContabil(string codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterContaContabil(codigo);
        }

        /// <summary>
        /// The string-keyed Excluir and Obter and the flag-taking Salvar return null here, so
        /// callers must use the long-keyed and single-argument overloads.
        /// </summary>
        public override Retorno Excluir(string codigo)
        {
            return null;
        }

        public override object Obter(string codigo)
        {
            return null;
        }

        public override Retorno Salvar(object entidade, bool alterar)
        {
            return null;
        }

        public UtilizacaoBem ObterUtilizacaoBem(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterUtilizacaoBem(codigo);
        }
    }
}
