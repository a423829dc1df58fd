/*
 * Maintains seasonality profiles for sales targets (SazonalidadeMetas) by numeric code, all
 * through FachadaMetasVendas: Salvar creates or edits, Excluir destroys and Obter reads. The
 * string-keyed Excluir and Obter and the two-argument Salvar return null.
 */
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using JalteTia.DominioProblema;

namespace GalraRex.Controle.Controladores.Cadastros.MetasVendas
{
    public class ControladorCadSazonalidadeMetas : ControladorCadastro
    {
        public override Retorno Excluir(long Codigo)
        {
            return new FachadaMetasVendas().DestruirSazonalidadeMetas(Codigo);
        }

        public override Retorno Salvar(object Entidade)
        {
            FachadaMetasVendas fachada = new FachadaMetasVendas();

            SazonalidadeMetas sazonalidade = (SazonalidadeMetas)Entidade;

            // Codigo 0 marks an unsaved profile, which is created; a nonzero code is edited.
            if (sazonalidade.Codigo == 0)
            {
                return fachada.CriarSazonalidadeMetas(sazonalidade);
            }
            else
            {
                return fachada.EditarSazonalidadeMetas(sazonalidade);
            }
        }

        public override object Obter(long codigo)
        {
            return new FachadaMetasVendas().ObterSazonalidadeMetas(codigo);
        }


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
    }
}
