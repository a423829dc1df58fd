/*
 * Payment term types with Int16 ids 1 to 3, each property creating a new instance when read.
 */
using System;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class ETipoPrazoPagamento : EnumeradorAbstrato<ETipoPrazoPagamento>
    {
        public ETipoPrazoPagamento(object id, string descricao) : base(id, descricao) { }
        public ETipoPrazoPagamento(object id) : base(id) { }

        public static ETipoPrazoPagamento Fixo { get { return new ETipoPrazoPagamento((Int16)1, "Fixo"); } }
        public static ETipoPrazoPagamento Variavel { get { return new ETipoPrazoPagamento((Int16)2, "Variavel"); } }
        /// <summary>
        /// The description here is "A Vista", with a space, and differs from the property name
        /// Avista.
        /// </summary>
        public static ETipoPrazoPagamento Avista { get { return new ETipoPrazoPagamento((Int16)3, "A Vista"); } }
    }
}
