using System;
using JalteTia.Enumeradores;

namespace SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.Configuracoes
{
    /// <summary>
    /// Print orientation choices for the invoice document. The ids are boxed shorts.
    /// </summary>
    [Serializable]
    public class EOrientacaoPapelDanfe : EnumeradorAbstrato<EOrientacaoPapelDanfe>
    {
        #region CONSTRUTORES

        /// <summary>
        /// Construtor que inicia o objeto definindo o id e a descrição
        /// </summary>
        /// <param name="id">id da orientação de papel danfe</param>
        /// <param name="descricao">descrição da orientação de papel danfe</param>
        protected EOrientacaoPapelDanfe(object id, string descricao) : base(id, descricao) { }

        /// <summary>
        /// Builds a value from the id alone, without a description.
        /// </summary>
        protected EOrientacaoPapelDanfe(object id) : base(id) { }

        #endregion

        #region ENUMERADORES

        /// <summary>
        /// Orientação de papel em retrato
        /// </summary>
        public static EOrientacaoPapelDanfe Retrato
        {
            // The id 1 means portrait and 2 means landscape. Keep these numbers as they are if
            // they are stored.
            get { return new EOrientacaoPapelDanfe((short) 1, "Retrato"); }
        }

        /// <summary>
        /// Orientação de papel em paisagem
        /// </summary>
        public static EOrientacaoPapelDanfe Paisagem
        {
            get { return new EOrientacaoPapelDanfe((short) 2, "Paisagem"); }
        }
        #endregion
    }
}
