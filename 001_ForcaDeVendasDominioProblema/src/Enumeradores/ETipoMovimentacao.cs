/*
 * Movement types with Int16 ids 1 to 3 and descriptions matching the property names. Each read of
 * a property returns a newly constructed instance.
 */
using System;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class ETipoMovimentacao : EnumeradorAbstrato<ETipoMovimentacao>
    {
        public ETipoMovimentacao(object id, string descricao) : base(id, descricao) { }
        public ETipoMovimentacao(object id) : base(id) { }

        public static ETipoMovimentacao Varejo { get { return new ETipoMovimentacao((Int16)1, "Varejo"); } }
        public static ETipoMovimentacao Atacado { get { return new ETipoMovimentacao((Int16)2, "Atacado"); } }
        public static ETipoMovimentacao Outras { get { return new ETipoMovimentacao((Int16)3, "Outras"); } }
    }
}
