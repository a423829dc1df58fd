/*
 * Supplies the settlement and discount closing screen with lookups of a Portador and of a
 * ContaContabil, either from a string conta or from a long reduzida. It also runs two cash checks:
 * the daily cash permission check of FachadaMovimentoCaixa, and whether the cash is open on a
 * given date through ProcessosFinanceiros.
 */
#region

using GalraRex.DominioProblema.Financeiro;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.FachadaPersistencia.Fachadas.Financeiro;
using MivoZa.Controle.Processos;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Relatorios;
using JalteTia.DominioProblema;
using MivoZa.FachadaPersistencia.Fachadas;
using GalraRex.DominioProblema.Cadastros;


#endregion

namespace MivoZa.Controle.Movimentações
{
    public class ControladorFechamentoBaixaDesconto
    {
        public Portador ObterPortador(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterPortador(codigo);
        }

        public ContaContabil ObterContaContabil(string conta)
        {
            return new FachadaConsultaCadastroGeral().ObterContaContabil(conta);
        }

        public ContaContabil ObterContaContabil(long reduzida)
        {
            return new FachadaConsultaCadastroGeral().ObterContaContabil(reduzida);
        }

        /// <summary>
        /// The facade is built for ETipoCaixa.Diario, so the check is made against the daily cash
        /// type.
        /// </summary>
        public bool VerificarPermissaoCaixaDiario()
        {
            return new FachadaMovimentoCaixa(ETipoCaixa.Diario).VerificarPermissaoCaixaDiario();
        }

        /// <summary>
        /// The date arrives as a string and is passed unchanged to ProcessosFinanceiros.
        /// </summary>
        public bool VerificarAberturaCaixa(string data)
        {
            return ProcessosFinanceiros.VerificarAberturaCaixa(data);
        }
    }
}
