/*
 * Freight types with Int16 ids 1 to 4. MovimentacaoMbl converts them to and from the Int16
 * TipoFrete it exposes. Every property read builds a new instance.
 */
using JalteTia.Enumeradores;
using System;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class ETipoFrete : EnumeradorAbstrato<ETipoFrete>
    {
        public ETipoFrete(object id, string descricao) : base(id, descricao) { }
        public ETipoFrete(object id) : base(id) { }

        public static ETipoFrete CIF { get { return new ETipoFrete((Int16)1, "CIF"); } }
        public static ETipoFrete FOB { get { return new ETipoFrete((Int16)2, "FOB"); } }
        public static ETipoFrete Terceiros { get { return new ETipoFrete((Int16)3, "Terceiros"); } }
        public static ETipoFrete SemFrete { get { return new ETipoFrete((Int16)4, "SemFrete"); } }
    }
}
