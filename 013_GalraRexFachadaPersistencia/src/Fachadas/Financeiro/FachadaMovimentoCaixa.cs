using GalraRex.DominioProblema.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Financeiro;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Fachadas.Financeiro
{
    /// <summary>
    /// Realiza operações de MovimentoCaixa.
    /// </summary>
    public class FachadaMovimentoCaixa
    {
        /// <summary>
        /// The cash type is fixed at construction, and every method branches on it to pick the
        /// daily or general mapper.
        /// </summary>
        private ETipoCaixa TipoCaixa;
        private MapeadorMovimentoCaixaDiario MapeadorDiario;
        private MapeadorMovimentoCaixaGeral MapeadorGeral;

        /// <summary>
        /// Construtor com configuração para o tipo de caixa
        /// </summary>
        public FachadaMovimentoCaixa(ETipoCaixa tipoCaixa)
        {
            // Exactly one mapper is created; the other stays null, so every method must branch on
            // the same condition used here.
            this.TipoCaixa = tipoCaixa;

            // Any value other than Diario selects the general mapper.
            if (TipoCaixa == ETipoCaixa.Diario)
            {
                MapeadorDiario = new MapeadorMovimentoCaixaDiario();
            }
            else
            {
                MapeadorGeral = new MapeadorMovimentoCaixaGeral();
            }
        }

        /// <summary>
        /// Inicia uma transação
        /// </summary>
        public void IniciarTransacao()
        {
            // Begin, commit and rollback go to the same mapper that CriarMovimentoCaixa uses, so a
            // movement inside this transaction must be created through this same facade instance.
            if (TipoCaixa == ETipoCaixa.Diario)
            {
                MapeadorDiario.IniciarTransacao();
            }
            else
            {
                MapeadorGeral.IniciarTransacao();
            }
        }

        /// <summary>
        /// Aceita uma transação
        /// </summary>
        public void AceitarTransacao()
        {
            if (TipoCaixa == ETipoCaixa.Diario)
            {
                MapeadorDiario.AceitarTransacao();
            }
            else
            {
                MapeadorGeral.AceitarTransacao();
            }
        }

        /// <summary>
        /// Rejeita uma transação
        /// </summary>
        public void RejeitarTransacao()
        {
            if (TipoCaixa == ETipoCaixa.Diario)
            {
                MapeadorDiario.RejeitarTransacao();
            }
            else
            {
                MapeadorGeral.RejeitarTransacao();
            }
        }

        /// <summary>
        /// Cria um movimento de caixa
        /// </summary>
        /// <param name="movimentoCaixa">Movimento de caixa a ser criado</param>
        /// <returns>retorna sucesso caso o movimento caixa tenha sido criado</returns>
        public Retorno CriarMovimentoCaixa(MovimentoCaixa movimentoCaixa)
        {
            if (TipoCaixa == ETipoCaixa.Diario)
            {
                // The mapper's Retorno is returned unchanged.
                return MapeadorDiario.Criar(movimentoCaixa);
            }
            else
            {
                return MapeadorGeral.Criar(movimentoCaixa);
            }
        }

        /// <summary>
        /// Obtém o proximo identificador
        /// </summary>
        public long ObterProximoIdentificador()
        {
            // The next identifier comes from whichever cash type this instance was built for, so
            // daily and general sequences are independent.
            if (TipoCaixa == ETipoCaixa.Diario)
            {
                return MapeadorDiario.ObterProximoIdentificador();
            }
            else
            {
                return MapeadorGeral.ObterProximoIdentificador();
            }
        }

        /// <summary>
        /// Verifica se há permissão para criar movimento no caixa diário.
        /// </summary>
        public bool VerificarPermissaoCaixaDiario()
        {
            // A new daily mapper is always built here, so this check works even on a facade
            // configured for the general cash, and it runs outside any transaction begun above.
            return new MapeadorMovimentoCaixaDiario().VerificarPermissaoCaixaDiario();
        }
    }
}
