using System;
using JalteTia.Enumeradores;

namespace SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.Configuracoes
{
    /// <summary>
    /// Choice between the test environment and the production environment. The ids are boxed
    /// shorts.
    /// </summary>
    [Serializable]
    public class ETipoAmbienteNfe : EnumeradorAbstrato<ETipoAmbienteNfe>
    {
        #region CONSTRUTORES

        /// <summary>
        /// Construtor que inicia o objeto definindo o id e a descrição
        /// </summary>
        /// <param name="id">id do tipo de ambiente</param>
        /// <param name="descricao">descrição do tipo de ambiente</param>
        protected ETipoAmbienteNfe(object id, string descricao) : base(id, descricao) { }

        /// <summary>
        /// Builds a value from the id alone, without a description.
        /// </summary>
        protected ETipoAmbienteNfe(object id) : base(id) { }

        #endregion

        #region ENUMERADORES

        /// <summary>
        /// Ambiente é de homologacao
        /// </summary>
        public static ETipoAmbienteNfe Homologacao
        {
            // The id 1 is the test environment and 2 is production. Swapping these numbers would
            // change which environment is used.
            get { return new ETipoAmbienteNfe((short) 1, "Homologação"); }
        }

        /// <summary>
        /// ambiente é de producao
        /// </summary>
        public static ETipoAmbienteNfe Producao
        {
            get { return new ETipoAmbienteNfe((short) 2, "Produção"); }
        }
        #endregion
    }
}
