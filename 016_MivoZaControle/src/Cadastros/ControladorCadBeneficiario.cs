/*
 * Connects the beneficiary registration screen to the persistence facades. Deletes and saves go
 * through FachadaCadastros, while lookups of the beneficiary, a current account and a city go
 * through the query facades. Each method builds its own facade, so nothing is shared between
 * calls.
 */
#region

using MivoZa.DominioProblema.Entidades;
using GalraRex.Controle.Controladores.Cadastros;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using MivoZa.FachadaPersistencia.Fachadas;

#endregion

namespace MivoZa.Controle.Cadastros
{
    public class ControladorCadBeneficiario : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return new FachadaCadastros().DestruirBeneficiario(codigo);
        }

        public override Retorno Excluir(string codigo)
        {
            return null;
        }

        /// <summary>
        /// A Codigo of 0 marks an unsaved beneficiary and is sent to CriarBeneficiario; any other
        /// value, say 15, goes to EditarBeneficiario. The cast throws if entidade is not a
        /// Beneficiario, and a null entidade fails when Codigo is read.
        /// </summary>
        public override Retorno Salvar(object entidade)
        {
            FachadaCadastros fachada = new FachadaCadastros();
            Beneficiario beneficiario = (Beneficiario)entidade;
            if (beneficiario.Codigo == 0)
                return fachada.CriarBeneficiario(beneficiario);
            else
                return fachada.EditarBeneficiario(beneficiario);
        }

        public override Retorno Salvar(object entidade, bool alterar)
        {
            return null;
        }

        public override object Obter(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterBeneficiario(codigo);
        }

        public override object Obter(string codigo)
        {
            return null;
        }

        /// <summary>
        /// The current account is read through the billing query facade, unlike the city below,
        /// which comes from the general one.
        /// </summary>
        public ContaCorrente ObterContaCorrente(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterContaCorrente(codigo);
        }

        public Cidade ObterCidade(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterCidade(codigo);
        }
    }
}
