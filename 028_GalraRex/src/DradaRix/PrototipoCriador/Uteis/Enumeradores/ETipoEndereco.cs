/*
 * Class-based enumerator of address types on EnumeradorAbstrato. Its protected constructors leave
 * the static properties as the only way to create members. Each read builds a new instance with a
 * short id from 1 to 5 and its description.
 */
using System;
using JalteTia.Enumeradores;

namespace DradaRix.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Enumerador para o tipo de endereço
    /// </summary>
    [Serializable]
    public class ETipoEndereco : EnumeradorAbstrato<ETipoEndereco>
    {

        protected ETipoEndereco( object id, string descricao )
            : base( id, descricao)
        {
        }

        protected ETipoEndereco( object id )
            : base( id )
        {
        }

        /// <summary>
        /// Residencial
        /// </summary>
        public static ETipoEndereco Residencial
        {
            // The short cast gives every member the same boxed id type, and object.Equals treats a
            // boxed short 1 and a boxed int 1 as unequal.
            get { return new ETipoEndereco( (short) 1, "Residencial" ); }
        }

        /// <summary>
        /// Comercial
        /// </summary>
        public static ETipoEndereco Comercial
        {
            get { return new ETipoEndereco( (short) 2, "Comercial" ); }
        }

        /// <summary>
        /// Correspondência
        /// </summary>
        public static ETipoEndereco Correspondencia
        {
            get { return new ETipoEndereco((short)3, "Comunicação"); }
        }
        /// <summary>
        /// Entrega
        /// </summary>
        public static ETipoEndereco Entrega
        {
            get { return new ETipoEndereco((short)4, "Entrega"); }
        }

        /// <summary>
        /// Faturamento 
        /// </summary>
        public static ETipoEndereco Faturamento
        {
            get { return new ETipoEndereco((short)5, "Faturamento"); }
        }
    }
}
