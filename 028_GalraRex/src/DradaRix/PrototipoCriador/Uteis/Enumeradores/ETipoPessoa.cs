/*
 * Two-member class-based enumerator for natural and legal persons on EnumeradorAbstrato. Its
 * protected constructors limit members to the static properties, and each of those builds a new
 * instance with short id 1 or 2.
 */
using System;
using JalteTia.Enumeradores;

namespace DradaRix.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Enumerador para o tipo da pessoa
    /// </summary>
    [Serializable]
    public class ETipoPessoa : EnumeradorAbstrato<ETipoPessoa>
    {

        protected ETipoPessoa( object id, string descricao )
            : base( id, descricao)
        {
        }

        protected ETipoPessoa( object id )
            : base( id )
        {
        }
        /// <summary>
        /// Física
        /// </summary>
        public static ETipoPessoa Fisica
        {
            get { return new ETipoPessoa((short)1, "Física"); }
        }

        /// <summary>
        /// Jurídica
        /// </summary>
        public static ETipoPessoa Juridica
        {
            get { return new ETipoPessoa((short)2, "Jurídica"); }
        }
    }
}
