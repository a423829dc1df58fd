using System;
using JalteTia.Enumeradores;

namespace SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.Configuracoes
{
    /// <summary>
    /// Where the receipt stub is printed on the invoice document. The ids are boxed shorts, 1 and
    /// 2.
    /// </summary>
    [Serializable]
    public class EPosicaoImpressaoCanhotoDanfe : EnumeradorAbstrato<EPosicaoImpressaoCanhotoDanfe>
    {
        #region CONSTRUTORES

        /// <summary>
        /// Construtor que inicia o objeto definindo o id e a descrição
        /// </summary>
        /// <param name="id">id da posição de impressão do canhoto da danfe</param>
        /// <param name="descricao">descrição da posição de impressão do canhoto da danfe</param>
        protected EPosicaoImpressaoCanhotoDanfe(object id, string descricao) : base(id, descricao) { }

        /// <summary>
        /// Builds a value from the id alone, without a description.
        /// </summary>
        protected EPosicaoImpressaoCanhotoDanfe(object id) : base(id) { }

        #endregion

        #region ENUMERADORES

        /// <summary>
        /// Canhoto impresso na parte superior
        /// </summary>
        public static EPosicaoImpressaoCanhotoDanfe CanhotoParteSuperior
        {
            // The id 1 places the stub at the top and 2 at the bottom. A new instance is returned
            // on each read.
            get { return new EPosicaoImpressaoCanhotoDanfe((short) 1, "Imprimir canhoto na parte superior"); }
        }

        /// <summary>
        /// Canhoto impresso na parte inferior
        /// </summary>
        public static EPosicaoImpressaoCanhotoDanfe CanhotoParteInferior
        {
            get { return new EPosicaoImpressaoCanhotoDanfe((short) 2, "Imprimir canhoto na parte inferior"); }
        }
        #endregion
    }
}
