/*
 * Holds the quantity of one counted item at one stock address, the earlier quantity for
 * comparison, and the tracked lots found there. CodigoItem links back to the counted item by code.
 * The constructor starts both lists empty by writing the fields directly rather than going through
 * the setters.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Estoque
{
    public class BalancoContagemItemEndEst : IBalancoContagemItemEndEst
    {
        private long _codigo;
        private long _codigoItem;
        private long _codigoEndereco;
        private string _nomeEndereco;
        private double _quantidade;
        private double _quantidadeAnterior;
        /// <summary>
        /// TotalRastreabilidades is a separate stored number; nothing here keeps it equal to
        /// Rastreabilidades.Count.
        /// </summary>
        private long _totalRastreabilidades;
        private bool _alterar;
        private List<IBalancoContagemItem> _itens;
        private List<IBalancoContagemItemRast> _rastreabilidades;

        public long Codigo { get => _codigo; set => _codigo = value; }
        public long CodigoItem { get => _codigoItem; set => _codigoItem = value; }
        public long CodigoEndereco { get => _codigoEndereco; set => _codigoEndereco = value; }
        public string NomeEndereco { get => _nomeEndereco; set => _nomeEndereco = value; }
        /// <summary>
        /// Quantidade and QuantidadeAnterior are kept apart so a caller can compare them. For
        /// example, 5 now against 7 before is a drop of 2.
        /// </summary>
        public double Quantidade { get => _quantidade; set => _quantidade = value; }
        public double QuantidadeAnterior { get => _quantidadeAnterior; set => _quantidadeAnterior = value; }
        public long TotalRastreabilidades { get => _totalRastreabilidades; set => _totalRastreabilidades = value; }
        public bool Alterar { get => _alterar; set => _alterar = value; }
        public List<IBalancoContagemItem> Itens { get => _itens; set => _itens = value; }
        public List<IBalancoContagemItemRast> Rastreabilidades { get => _rastreabilidades; set => _rastreabilidades = value; }
        public BalancoContagemItemEndEst()
        {
            _rastreabilidades = new List<IBalancoContagemItemRast>();
            _itens = new List<IBalancoContagemItem>();
        }
    }
}
