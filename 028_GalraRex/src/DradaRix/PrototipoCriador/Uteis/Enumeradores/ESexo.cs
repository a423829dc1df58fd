using System;
using JalteTia.Enumeradores;

namespace DradaRix.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Gender choices, stored as boxed short ids: 1 is male and 2 is female.
    /// </summary>
    [Serializable]
    public class ESexo : EnumeradorAbstrato<ESexo>
    {
        #region CONSTRUTORES

        /// <summary>
        /// Construtor que inicia o objeto definindo o id e a descrição
        /// </summary>
        /// <param name="id">Sexo do médico</param>
        /// <param name="descricao">Desrição do sexo do médico</param>
        protected ESexo(object id, string descricao) : base(id, descricao) { }

        /// <summary>
        /// Builds a value from the id alone, without a description.
        /// </summary>
        protected ESexo(object id) : base(id) { }

        #endregion

        #region ENUMERADORES

        /// <summary>
        /// Sexo do médico é Masculino
        /// </summary>
        public static ESexo Masculino
        {
            // A new instance is returned on each read. Keep the numbers stable, since they may be
            // stored.
            get { return new ESexo((short) 1, "Masculino"); }
        }

        /// <summary>
        /// Sexo do médico é Feminino
        /// </summary>
        public static ESexo Feminino
        {
            get { return new ESexo((short) 2, "Feminino"); }
        }
        #endregion
    }
}
