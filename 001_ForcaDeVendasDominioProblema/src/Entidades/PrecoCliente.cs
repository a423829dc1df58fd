/*
 * Persistent price of a product for one client. It carries a description, brand and group as text,
 * plus wholesale and retail prices as doubles.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class PrecoCliente : ObjetoPersistente
    {
        public Produto produto { get; set; }
        public Cliente cliente { get; set; }
        public string descricao { get; set; }
        public string marca { get; set; }
        public string grupo { get; set; }
        public double preco_atacado { get; set; }
        public double preco_varejo { get; set; }
    }
}
