/*
 * Serves the boleto configuration screen. Saving and deleting go to FachadaCadastros, reading the
 * configuration and a beneficiary goes to the billing query facade, and the SMTP configuration
 * comes from the general query facade. No facade is kept between calls.
 */
#region

using MivoZa.DominioProblema.Entidades;
using GalraRex.Controle.Controladores.Cadastros;
using GalraRex.DominioProblema.Email;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using MivoZa.FachadaPersistencia.Fachadas;

#endregion

namespace MivoZa.Controle.Cadastros
{
    public class ControladorCadConfiguracaoBoleto : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return new FachadaCadastros().DestruirConfiguracaoBoleto(codigo);
        }

        public override Retorno Excluir(string codigo)
        {
            return null;
        }

        /// <summary>
        /// Creates when Codigo is 0 and edits otherwise, so a configuration loaded with Codigo 3 is
        /// updated in place. Passing anything other than a ConfiguracaoBoleto makes the cast throw,
        /// and a null entidade fails when Codigo is read.
        /// </summary>
        public override Retorno Salvar(object entidade)
        {
            FachadaCadastros fachada = new FachadaCadastros();
            ConfiguracaoBoleto configuracao = (ConfiguracaoBoleto)entidade;
            if (configuracao.Codigo == 0)
                return fachada.CriarConfiguracaoBoleto(configuracao);
            else
                return fachada.EditarConfiguracaoBoleto(configuracao);
        }

        public override Retorno Salvar(object entidade, bool alterar)
        {
            return null;
        }

        public override object Obter(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterConfiguracaoBoleto(codigo);
        }

        public override object Obter(string codigo)
        {
            return null;
        }

        public Beneficiario ObterBeneficiario(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterBeneficiario(codigo);
        }

        /// <summary>
        /// SMTP settings come from the general registry, hence FachadaConsultaCadastroGeral instead
        /// of the billing facade used by the other lookups here.
        /// </summary>
        public ConfiguracaoSMTP ObterConfiguracaoSMTP(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterConfiguracaoSMTP(codigo);
        }
    }
}
