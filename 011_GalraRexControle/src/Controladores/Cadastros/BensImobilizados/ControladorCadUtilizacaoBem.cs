/*
 * Maintains asset usage registrations (UtilizacaoBem) by numeric code, following the same pattern
 * as the other ControladorCadastro subclasses here: Salvar creates or edits, Excluir destroys and
 * Obter reads through the registry facades. ObterCentroCusto resolves a cost center by numeric
 * code.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace GalraRex.Controle.Controladores.Cadastros.BensImobilizados
{
    public class ControladorCadUtilizacaoBem : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return new FachadaCadastroGeral().DestruirUtilizacaoBem(codigo);
        }

        public override Retorno Salvar(object entidade)
        {
            FachadaCadastroGeral fachada = new FachadaCadastroGeral();

            UtilizacaoBem utilizacaoBem = (UtilizacaoBem)entidade;

            // Codigo 0 means the usage is new, so it is created; a nonzero code is edited in
            // place.
            if (utilizacaoBem.Codigo == 0)
            {
                return fachada.CriarUtilizacaoBem(utilizacaoBem);
            }
            else
            {
                return fachada.EditarUtilizacaoBem(utilizacaoBem);
            }
        }

        public override object Obter(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterUtilizacaoBem(codigo);
        }

        public CentroCusto ObterCentroCusto(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterCentroCusto(codigo);
        }

        /// <summary>
        /// Only the long-keyed Excluir and Obter and the single-argument Salvar do work; this
        /// overload and the two below return null.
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
    }
}
