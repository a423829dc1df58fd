/*
 * Maintains print configurations by numeric code. Salvar casts the entity to ConfiguracaoImpressao
 * and creates it when Codigo is 0, otherwise editing it; Excluir destroys and Obter reads through
 * the registry facades. The string-keyed Excluir and Obter and the two-argument Salvar return
 * null.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
namespace GalraRex.Controle.Controladores.Cadastros
{
    public class ControladorConfiguracaoImpressao : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return new FachadaCadastroGeral().
                DestruirConfiguracaoImpressao(codigo);
        }

        public override Retorno Salvar(object entidade)
        {
            FachadaCadastroGeral fachada = new FachadaCadastroGeral();

            ConfiguracaoImpressao config = (ConfiguracaoImpressao)entidade;

            // Codigo 0 marks a configuration not yet stored. A wrong entity type has already made
            // the cast above throw InvalidCastException.
            if (config.Codigo == 0)
            {
                return fachada.CriarConfiguracaoImpressao(config);
            }
            else
            {
                return fachada.EditarConfiguracaoImpressao(config);
            }
        }

        public override object Obter(long codigo)
        {
            var fachadaConsulta = new FachadaConsultaCadastroGeral();

            return fachadaConsulta.ObterConfiguracaoImpressao(codigo);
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
