/*
 * Price list types with two Int16 ids: 1 for Cotidiano and 2 for Promocao. Each read creates a new
 * instance.
 */
using System;
using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    [Serializable]
    public class ETipoPrecoLista : EnumeradorAbstrato<ETipoPrecoLista>
    {
        public ETipoPrecoLista(object id, string descricao) : base(id, descricao) { }
        public ETipoPrecoLista(object id) : base(id) { }

        public static ETipoPrecoLista Cotidiano { get { return new ETipoPrecoLista((Int16)1, "Cotidiano"); } }
        public static ETipoPrecoLista Promocao { get { return new ETipoPrecoLista((Int16)2, "Promocao"); } }
    }

    
}
