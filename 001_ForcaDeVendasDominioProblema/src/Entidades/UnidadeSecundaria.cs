/*
 * Relates a product's primary and secondary units through a conversion factor and a
 * price-formation percentage.
 */
using JalteTia.DominioProblema;
using System;
using SabreMiddlewareMbl.PrototipoCriador.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class UnidadeSecundaria : ObjetoPersistente
    {
        public Unidade Primaria { get; set; }
        public Unidade Secundaria { get; set; }
        public Produto Produto { get; set; }
        public decimal FatorConversao { get; set; }
        public decimal PercentualFormacaoPreco { get; set; }

        public decimal ToPrimaria(decimal valor)
        {
            // This multiplies by the factor: with FatorConversao 12, a value of 2 gives 24.
            return valor * FatorConversao;
        }

        public decimal ToSecundaria(decimal valor)
        {
            // This is the inverse of ToPrimaria. With factor 12, 24 gives 2. A zero factor throws
            // DivideByZeroException, as decimal division does.
            return valor / FatorConversao;
        }
    }
}
