/*
 * Holds a product's stock quantity and its tracked-lot quantity. Each getter rounds the stored
 * decimal by formatting it with the configured decimal places and parsing it back, while the
 * setters keep full precision.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;

namespace GalraRex.DominioProblema.Estoque
{
    [System.Serializable]
    public class Estoque : IEstoque
    {
        private Decimal _quantidade;
        private Decimal _quantidadeRastreabilidade;
        public decimal Quantidade
        {
            get => Convert.ToDecimal(_quantidade.ToString(PrototipoCriador.Uteis.Utilitários.UtilitarioInterno.CasasDecimaisParametro()));
            set => _quantidade = value;
        }
        public decimal QuantidadeRastreabilidade
        {
            get => Convert.ToDecimal(_quantidadeRastreabilidade.ToString(PrototipoCriador.Uteis.Utilitários.UtilitarioInterno.CasasDecimaisParametro()));
            set => _quantidadeRastreabilidade = value;
        }
    }
}
