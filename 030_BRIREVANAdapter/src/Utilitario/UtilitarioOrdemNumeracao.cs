/*
 * Keeps one shared ordering counter, reached through Instancia, that callers can advance, step
 * back, read or reset.
 */
namespace BRIREVAN.Adapter.Utilitario
{
    public class UtilitarioOrdemNumeracao
    {
        #region Atributos

        private static UtilitarioOrdemNumeracao _instancia = new UtilitarioOrdemNumeracao();
        private int _numeroOrdem = 0;

        #endregion

        #region Propriedades

        public static UtilitarioOrdemNumeracao Instancia { get { return _instancia; } }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns the value before incrementing it: a fresh instance first returns 0, and the
        /// first call after ReiniciarContagem returns 1 and leaves 2.
        /// </summary>
        public int ObtenhaProximo()
        {
            return _numeroOrdem++;
        }

        /// <summary>
        /// Also returns the value as it was before the decrement.
        /// </summary>
        public int ObtenhaAnterior()
        {
            return _numeroOrdem--;
        }

        public int ObtenhaAtual()
        {
            return _numeroOrdem;
        }

        public void ReiniciarContagem()
        {
            _numeroOrdem = 1;
        }

        #endregion
    }
}
