/*
 * Holds one stock count as plain mutable state. The header values describe the count, the list
 * holds its counting rounds, and further lists hold the product lines and stock addresses that go
 * with it. The constructor sets every collection to an empty list, so callers can add to them
 * without null checks unless a setter later puts null in one.
 */
using GalraRex.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Estoque
{
    public class Balanco : IBalanco
    {
        private long _codigo;
        private long _empresa;
        private string _descricao;
        private long _codigoResponsavel;
        private string _nomeResposavel;
        private DateTime _dataInicio;
        /// <summary>
        /// Status, TipoSaldo and TipoBalanco are plain integers with no range check, so any int
        /// value is accepted.
        /// </summary>
        private Int32 _status;
        private DateTime _dataConclusao;
        private Boolean _zerarProdutos;
        private Int32 _tipoSaldo;
        private Int32 _tipoBalanco;
        /// <summary>
        /// The list is typed by interface, so any IBalancoContagem implementation can be stored in
        /// it, not only BalancoContagem.
        /// </summary>
        private List<IBalancoContagem> _contagens;

        public long Codigo{get => _codigo;set => _codigo = value;}
        public long Empresa {get => _empresa; set => _empresa = value;}
        public string Descricao {get => _descricao; set => _descricao = value;}
        public long CodigoResponsavel {get => _codigoResponsavel; set => _codigoResponsavel = value;}
        public string NomeResponsavel {get => _nomeResposavel; set => _nomeResposavel = value;}
        public DateTime DataInicio {get => _dataInicio; set => _dataInicio = value;}
        public int Status {get => _status; set => _status = value;}
        public DateTime DataConclusao {get => _dataConclusao; set => _dataConclusao = value;}
        public bool ZerarProdutos {get => _zerarProdutos; set => _zerarProdutos = value;}
        public int TipoSaldo {get => _tipoSaldo; set => _tipoSaldo = value;}
        public int TipoBalanco {get => _tipoBalanco; set => _tipoBalanco = value;}
        public List<IBalancoContagem> Contagens {get => _contagens; set => _contagens = value;}
        public List<BalancoFechamento> ItensFechamento { get; set; }
        public List<BalancoFechamento> ItensZerados { get; set; }
        public List<EnderecoEstoque> Enderecos { get; set; }

        /// <summary>
        /// A new instance therefore reports empty lists rather than null, while the scalar fields
        /// keep their type defaults, such as zero codes and DateTime.MinValue dates.
        /// </summary>
        public Balanco()
        {
            Contagens = new List<IBalancoContagem>();
            ItensFechamento = new List<BalancoFechamento>();
            ItensZerados = new List<BalancoFechamento>();
            Enderecos = new List<EnderecoEstoque>();
        }
    }
}
