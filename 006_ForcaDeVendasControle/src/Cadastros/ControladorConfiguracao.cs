/*
 * Reads, saves and validates a company's configuration, looked up by the company's code rather
 * than by a record code. It follows the same create-or-edit rule as the register controllers, but
 * it does not implement IControladorGenerico and has no delete.
 */
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.Controle.Cadastros
{
    public class ControladorConfiguracao
    {
        #region Propriedades

        /// <summary>
        /// Replaced by each Salvar or VerificarCampos call.
        /// </summary>
        private Configuracao _configuracao;

        #endregion

        #region Métodos Públicos

        public object Pesquisar(long codigoEmpresa)
        {
            FachadaConsultaGenerica fachada = new FachadaConsultaGenerica();
            return fachada.ObterConfiguracao(codigoEmpresa);
        }

        public Retorno Salvar(object objeto)
        {
            _configuracao = (Configuracao)objeto;
            FachadaCadastros fachada = new FachadaCadastros();

            // Codigo 0 means no configuration is stored for the company yet, so one is created;
            // otherwise the existing one is edited.
            if (_configuracao.Codigo == 0)
            {
                return fachada.CriarConfiguracao(_configuracao);                
            }
            else
            {
                return fachada.EditarConfiguracao(_configuracao);
            }
        }

        public Retorno VerificarCampos(object objeto)
        {
            _configuracao = (Configuracao)objeto;

            // Both intervals may be 0 but not negative, while the import period must be at least
            // 1. For example, an IntervaloSincronizacao of 0 passes but a PeriodoMovimentacoes of
            // 0 fails; checking stops at the first failure.
            if (_configuracao.IntervaloMovimentacao < 0) return new Retorno(false, "Intervalo para movimentação inválido!");
            else if (_configuracao.IntervaloSincronizacao < 0) return new Retorno(false, "Intervalo para sincronização inválido!");
            else if (_configuracao.PeriodoMovimentacoes < 1) return new Retorno(false, "Período para importar movimentações inválido!");
            else return new Retorno(true);

        }

        #endregion
    }
}
