/*
 * Stores one tracked lot inside a counted item: its identifiers, several quantities and the stock
 * address it belongs to. ItemContagem and CodigoEndereco are numeric codes, not object references,
 * and the class has no logic or defaults beyond type zeros.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;

namespace GalraRex.DominioProblema.Estoque
{
    public class BalancoContagemItemRast : IBalancoContagemItemRast
    {
        private long _codigo;
        private long _itemContagem;
        private long _codigoRastreabilidade;
        private string _identificador;
        private string _descricaoRastreabilidade;
        /// <summary>
        /// The three quantities are separate doubles and the class derives nothing from them, so
        /// callers must keep them consistent with each other.
        /// </summary>
        private double _quantidadeAtual;
        private double _quantidadeBalanco;
        private long _codigoEndereco;
        private double _quantidadeAnteriorBalanco;

        public long Codigo { get => _codigo; set => _codigo = value; }
        public long ItemContagem { get => _itemContagem; set => _itemContagem = value; }
        public long CodigoRastreabilidade { get => _codigoRastreabilidade; set => _codigoRastreabilidade = value; }
        public string Identificador { get => _identificador; set => _identificador = value; }
        public string DescricaoRastreabilidade { get => _descricaoRastreabilidade; set => _descricaoRastreabilidade = value; }
        public double QuantidadeAtual { get => _quantidadeAtual; set => _quantidadeAtual = value; }
        public double QuantidadeBalanco { get => _quantidadeBalanco; set => _quantidadeBalanco = value; }
        public long CodigoEndereco { get => _codigoEndereco; set => _codigoEndereco = value; }
        public double QuantidadeAnteriorBalanco { get => _quantidadeAnteriorBalanco; set => _quantidadeAnteriorBalanco = value; }
    }
}
