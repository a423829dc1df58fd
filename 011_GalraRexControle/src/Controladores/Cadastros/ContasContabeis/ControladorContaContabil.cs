/*
 * Maintains ledger accounts, which unlike most registrations here are keyed by string.
 * Excluir(string), Obter(string) and Salvar(entidade, alterar) do the work, while the long-keyed
 * and single-argument overloads return null. Saving stamps the account with the logged-in company
 * read from the session. Further helpers read the default mask and the last account from
 * FachadaContasContabeis, compute a check digit, and print the whole chart of accounts, sorted by
 * account, through RelatorioCadastros.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Seguranca.Contexto;
using ZalroTro.Relatorios.Cadastros;
using GalraRex.DominioProblema.Relatorios;

namespace GalraRex.Controle.Controladores.Cadastros.ContasContabeis
{
    public class ControladorContaContabil : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return null;
        }

        public override Retorno Excluir(string codigo)
        {
            return new FachadaCadastroGeral().DestruirContaContabil(codigo);
        }

        public override Retorno Salvar(object entidade)
        {
            return null;
        }

        /// <summary>
        /// Create versus edit is chosen by the caller's alterar flag, not by a zero Codigo as in
        /// the other registration controllers. The caller must therefore pass true only for an
        /// account that is already stored.
        /// </summary>
        public override Retorno Salvar(object entidade, bool alterar)
        {
            FachadaCadastroGeral fachada = new FachadaCadastroGeral();

            ContaContabil cContabil = (ContaContabil)entidade;

            // The company code always comes from the session's logged-in company and overwrites
            // whatever the entity carried, so each account is saved under the current company.
            cContabil.CodigoEmpresa = ContextoPrincipal.Principal.Sessao.
               ObtenhaItem<IEmpresa>(
               ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;

            if (!alterar)
            {
                return fachada.CriarContaContabil(cContabil);
            }
            else
            {
                return fachada.EditarContaContabil(cContabil);
            }
            
        }

        public override object Obter(long codigo)
        {
            return null;
        }

        public override object Obter(string codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterContaContabil(
                codigo);
        }

        public string ObterMascaraPadrao()
        {
            return new FachadaContasContabeis().ObterMascaraPadrao();
        }

        public string ObterUltimaConta(string conta)
        {
            return new FachadaContasContabeis().ObterUltimaConta(conta);
        }

        /// <summary>
        /// Computes a modulo-11 check digit. The account is zero-padded to eight digits, and the
        /// digits are weighted 9 down to 2 and summed. The digit is the distance from that sum up
        /// to the next multiple of 11, with 0 turned into 1 and 10 turned into 0.
        /// </summary>
        public int ObterDigitoVerificador(long conta)
        {
            int dCentena;
            int dDezena;
            int dMilhar;
            int dDezenaMilhar;
            int dCentenaMilhar;
            int dMilhao;
            int dDezenaMilhao;
            int dCentenaMilhao;
            int dSoma;
            int x;
            int result;

            x = 0;

            // PadLeft never truncates, so an account longer than eight digits has only its first
            // eight weighted. A negative account puts a '-' among those characters, and int.Parse
            // then throws FormatException.
            string nrconta = conta.ToString().PadLeft(8, '0');

            dCentenaMilhao = int.Parse(nrconta.Substring(0, 1)) * 9;
            dDezenaMilhao = int.Parse(nrconta.Substring(1, 1)) * 8;
            dMilhao = int.Parse(nrconta.Substring(2, 1)) * 7;
            dCentenaMilhar = int.Parse(nrconta.Substring(3, 1)) * 6;
            dDezenaMilhar = int.Parse(nrconta.Substring(4, 1)) * 5;
            dMilhar = int.Parse(nrconta.Substring(5, 1)) * 4;
            dCentena = int.Parse(nrconta.Substring(6, 1)) * 3;
            dDezena = int.Parse(nrconta.Substring(7, 1)) * 2;

            // For 12345678 the weighted products are 9, 16, 21, 24, 25, 24, 21 and 16, giving a
            // sum of 156.
            dSoma = dCentena + dDezena + dMilhar + dDezenaMilhar + dCentenaMilhar +
                    dMilhao + dDezenaMilhao + dCentenaMilhao;

            // x climbs in steps of 11 to the first multiple that is not below the sum. A sum of
            // 156 gives 165 and a result of 9. A sum already on a multiple, including 0, leaves a
            // result of 0.
            while (dSoma > x)
            {
                x = x + 11;
            }

            result = x - dSoma;

            // A result of 0 becomes 1.
            if (result == 0) result = 1;

            // Only the last character of the padded result is kept, so a result of 10 yields 0;
            // for instance, a sum of 1 reaches 11 and gives 10. Results from 1 to 9 pass through
            // unchanged.
            return (int.Parse(result.ToString().PadLeft(8, '0').Substring(7, 1)));
        }

        public CentroCusto ObterCentroCusto(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterCentroCusto(codigo);

        }

        /// <summary>
        /// Prints the chart of accounts for the logged-in company. The report header takes the
        /// current time and the company's city name and RazaoSocial. The body takes the accounts
        /// returned by a query with an empty filter and Limite 0.
        /// </summary>
        public void Imprimir()
        {
            Empresa empresaLogada = new FachadaConsultaCadastroGeral().ObterEmpresa(
                                        ContextoPrincipal.Principal.Sessao.
                                            ObtenhaItem<IEmpresa>(
                                                ConstantesSessao.ObtenhaInstancia()
                                                .EmpresaLogada).Codigo);

            FachadaConsultaCadastroGeral fachadaConsulta =
                    new FachadaConsultaCadastroGeral();
            RelatorioCadastros gerenciadorRelatorio =
                new RelatorioCadastros();

            DominioProblema.Relatorios.ImpressaoPlanoContas parametroImpressao =
                new DominioProblema.Relatorios.ImpressaoPlanoContas();

            parametroImpressao.RelatorioPadrao.DataEmissao = System.DateTime.Now;
            parametroImpressao.RelatorioPadrao.CidadeUF = empresaLogada.Cidade.Nome;
            parametroImpressao.RelatorioPadrao.Empresa = empresaLogada.RazaoSocial;

            parametroImpressao.Contas = fachadaConsulta.ObterContasContabil(new ConsultaCadastros() { Filtro = "", Limite = 0 }).Registros;

            // Sorts the returned list in place by Conta using its CompareTo, so accounts print in
            // that order.
            parametroImpressao.Contas.Sort((x, y) => x.Conta.CompareTo(y.Conta));

            gerenciadorRelatorio.ImprimirPlanoContas(parametroImpressao);
        }

    }
}
