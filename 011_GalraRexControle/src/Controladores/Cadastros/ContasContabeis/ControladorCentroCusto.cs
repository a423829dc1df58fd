/*
 * Maintains cost centers by numeric code: Salvar creates when Codigo is 0 and edits otherwise,
 * Excluir destroys and Obter reads through FachadaCadastroGeral and FachadaConsultaCadastroGeral.
 * The string-keyed Excluir and Obter and the two-argument Salvar return null, so callers must use
 * the long-keyed and single-argument forms.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace GalraRex.Controle.Controladores.Cadastros.ContasContabeis
{
    public class ControladorCentroCusto : ControladorCadastro
    {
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

        public override Retorno Excluir(long Codigo)
        {
            return new FachadaCadastroGeral().DestruirCentroCusto(Codigo);
        }

        public override Retorno Salvar(object Entidade)
        {
            FachadaCadastroGeral fachada = new FachadaCadastroGeral();

            // Any entity that is not a CentroCusto makes this cast throw, and a null one fails
            // when Codigo is read.
            CentroCusto cCusto = (CentroCusto)Entidade;

            if (cCusto.Codigo == 0)
            {
                return fachada.CriarCentroCusto(cCusto);
            }
            else
            {
                return fachada.EditarCentroCusto(cCusto);
            }
        }

        public override object Obter(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterCentroCusto(codigo);
        }
    }
}
