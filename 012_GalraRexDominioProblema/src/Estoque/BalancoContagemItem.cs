/*
 * Records one product line counted in a round: the product, its stock before the count, the
 * counted quantity, and breakdowns by stock address and by tracked lot. The constructor creates
 * both breakdown lists empty, and the scalar values stay at their type defaults until set.
 * Contagem links the line to its round by numeric code.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Estoque
{
    public class BalancoContagemItem : IBalancoContagemItem
    {
        private long _codigo;
        private long _contagem;
        private string _codigoProduto;
        private string _descricaoProduto;
        private string _unidadeProduto;
        /// <summary>
        /// EstoqueAnterior and QuantidadeBalanco are stored side by side and nothing here computes
        /// from them. For example, 10 before and 8 counted would give a difference of -2 only where
        /// a caller works it out.
        /// </summary>
        private double _estoqueAnterior;
        private double _quantidadeBalanco;
        private long _codigoEndereco;
        private int _status;
        /// <summary>
        /// This is only a flag; nothing in this class ties it to whether Rastreabilidades holds any
        /// entries.
        /// </summary>
        private bool _controlaRastreabilidade;
        private List<IBalancoContagemItemEndEst> _enderecos;
        private List<IBalancoContagemItemRast> _rastreabilidades;

        public long Codigo { get => _codigo; set => _codigo = value; }
        public long Contagem { get => _contagem; set => _contagem = value; }
        public string CodigoProduto { get => _codigoProduto; set => _codigoProduto = value; }
        public string DescricaoProduto { get => _descricaoProduto; set => _descricaoProduto = value; }
        public string UnidadeProduto { get => _unidadeProduto; set => _unidadeProduto = value; }
        public double EstoqueAnterior { get => _estoqueAnterior; set => _estoqueAnterior = value; }
        public double QuantidadeBalanco { get => _quantidadeBalanco; set => _quantidadeBalanco = value; }
        public long CodigoEndereco { get => _codigoEndereco; set => _codigoEndereco = value; }
        public int Status { get => _status; set => _status = value; }
        public bool ControlaRastreabilidade { get => _controlaRastreabilidade; set => _controlaRastreabilidade = value; }
        public List<IBalancoContagemItemEndEst> Enderecos { get => _enderecos; set => _enderecos = value; }
        public List<IBalancoContagemItemRast> Rastreabilidades { get => _rastreabilidades; set => _rastreabilidades = value; }
        /// <summary>
        /// Editando is an auto-property outside the field pattern above and starts as false.
        /// </summary>
        public bool Editando { get; set; }

        /// <summary>
        /// Starting both lists empty lets callers add address and lot rows straight away.
        /// </summary>
        public BalancoContagemItem()
        {
            Enderecos = new List<IBalancoContagemItemEndEst>();
            Rastreabilidades = new List<IBalancoContagemItemRast>();
        }
    }
}
