/*
 * Two-member class-based enumerator of transaction kinds, sale and quote, with short ids 1 and 2.
 * Its protected constructors restrict members to these static properties, and each read creates a
 * new instance.
 */
using System;
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class ETipoMovimentacao : EnumeradorAbstrato<ETipoMovimentacao>
    {
        protected ETipoMovimentacao(object Id, string Descricao)
            : base(Id, Descricao)
        {
        }

        protected ETipoMovimentacao(object Id)
            : base(Id)
        {
        }

        public static ETipoMovimentacao Venda
        {
            get { return new ETipoMovimentacao((short)1, "Venda"); }
        }

        public static ETipoMovimentacao Orcamento
        {
            get { return new ETipoMovimentacao((short)2, "Orçamento"); }
        }
    }
}
