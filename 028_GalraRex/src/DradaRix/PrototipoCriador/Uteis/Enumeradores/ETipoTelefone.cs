/*
 * Class-based enumerator of phone types on EnumeradorAbstrato. Outside code cannot add members
 * because the constructors are protected, and each static property returns a new instance with a
 * short id from 1 to 4 and a description.
 */
using System;
using JalteTia.Enumeradores;

namespace DradaRix.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Enumerador para o tipo de telefone
    /// </summary>
    [Serializable]
    public class ETipoTelefone : EnumeradorAbstrato<ETipoTelefone>
    {

        protected ETipoTelefone(object id, string descricao)
            : base(id, descricao)
        {
        }

        protected ETipoTelefone(object id)
            : base(id )
        {
        }

        /// <summary>
        /// Residencial
        /// </summary>
        public static ETipoTelefone Residencial
        {
            // Residencial and Comercial share names with ETipoEndereco members but belong to a
            // separate type with its own ids: Comercial is 4 here and 2 there.
            get { return new ETipoTelefone((short)1, "Residencial"); }
        }

        /// <summary>
        /// Celular
        /// </summary>
        public static ETipoTelefone Celular
        {
            get { return new ETipoTelefone((short)2, "Celular"); }
        }

        /// <summary>
        /// Fax
        /// </summary>
        public static ETipoTelefone Fax
        {
            get { return new ETipoTelefone((short)3, "Fax"); }
        }

        /// <summary>
        /// Comercial
        /// </summary>
        public static ETipoTelefone Comercial
        {
            get { return new ETipoTelefone((short)4, "Comercial"); }
        }
    }
}
