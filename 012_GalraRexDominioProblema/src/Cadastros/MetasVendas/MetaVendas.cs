/*
 * Holds a sales target with its seasonality code, type, description and ratio.
 */
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Cadastros.MetasVendas
{
    public class MetaVendas
    {
        public long Codigo { get; set; }
        public long CodigoSazonalidade { get; set; }
        public ETipoMeta Tipo { get; set; }
        public string Descricao { get; set; }
        public short Razao { get; set; }

        public List<MetaVendasItem> Itens { get; set; }

        public MetaVendas()
        {
            // The item list starts empty rather than null, so items can be added at once.
            Itens = new List<MetaVendasItem>();
        }
    }
}
