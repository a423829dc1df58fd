/*
 * Service order aggregate that brings together a prescription, a laboratory, a Movimentacao,
 * traceability records, derived products and a history list, plus a set of nullable dates and an
 * EStatusOrdemServico. The constructor gives it empty product, history and traceability lists and
 * the Aberta status, so a new order can be filled in without null checks on those lists. Produtos
 * is worked out on each read by merging products from Rastreabilidades into the stored list. The
 * Nome properties read straight through the linked objects, and Clone calls Clone on the
 * prescription, laboratory, traceability and history members.
 */
using System; 
using System.Collections.Generic;
using System.Linq;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class OrdemServico : IOrdemServico, ICloneable
    {
        public OrdemServico()
        {
            this._produtos = new List<IProduto>();
            this._historicoServico = new List<IHistorico>();
            this._rastreabilidades = new List<IRastreabilidade>();

            // Every new order, including the one built inside Clone, starts as Aberta; Clone then
            // overwrites this with the source's Status.
            this._status = EStatusOrdemServico.Aberta;
        }

        #region Atributos

        long _codigo;
        string _descricao;
        DateTime? _data;
        DateTime? _dataEnvio;
        DateTime? _dataPrevisao;
        /// <summary>
        /// Kept separate from _dataPrevisao. Both are full DateTime? values, and nothing here
        /// combines them.
        /// </summary>
        DateTime? _horaPrevisao;
        DateTime? _dataRetorno;
        DateTime? _dataEntrega;
        DateTime? _dataAceite;
        EStatusOrdemServico _status;
        string _observacao;
        IPrescricao _receita;
        /// <summary>
        /// A plain flag carried through Clone; nothing else in this class reads it.
        /// </summary>
        bool _utilizaCopiaPrescricao;
        ILaboratorio _laboratorio;
        IMovimentacao _movimentacao;
        IList<IProduto> _produtos;
        IList<IRastreabilidade> _rastreabilidades;
        IList<IHistorico> _historicoServico;
        #endregion

        #region Propriedades

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public DateTime? Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public DateTime? DataEnvio
        {
            get { return _dataEnvio; }
            set { _dataEnvio = value; }
        }

        public DateTime? DataPrevisao
        {
            get { return _dataPrevisao; }
            set { _dataPrevisao = value; }
        }

        public DateTime? HoraPrevisao
        {
            get { return _horaPrevisao; }
            set { _horaPrevisao = value; }
        }

        public DateTime? DataRetorno
        {
            get { return _dataRetorno; }
            set { _dataRetorno = value; }
        }

        public DateTime? DataEntrega
        {
            get { return _dataEntrega; }
            set { _dataEntrega = value; }
        }

        public DateTime? DataAceiteRespTecnico
        {
            get { return _dataAceite; }
            set { _dataAceite = value; }
        }

        public EStatusOrdemServico Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }

        public IPrescricao Prescricao
        {
            get { return _receita; }
            set { _receita = value; }
        }

        public bool UtilizaCopiaPrescricao
        {
            get { return _utilizaCopiaPrescricao; }
            set { _utilizaCopiaPrescricao = value; }
        }

        public ILaboratorio Laboratorio
        {
            get { return _laboratorio; }
            set { _laboratorio = value; }
        }

        public IList<IHistorico> Historico
        {
            get { return _historicoServico; }
            set { _historicoServico = value; }
        }

        public IMovimentacao Movimentacao
        {
            get { return _movimentacao; }
            set { _movimentacao = value; }
        }

        /// <summary>
        /// Read-only property with no setter, so the stored list grows only through this getter or
        /// when callers add to the returned list. Each read walks Rastreabilidades, appends any
        /// record's Produto that is not already present, and returns the same stored list instance.
        /// Example: the stored list holds P1 and traceability holds P1 and P2; the read adds P2 and
        /// returns P1, P2, and later reads add nothing. Throws if Rastreabilidades was set to null.
        /// </summary>
        public IList<IProduto> Produtos
        {
            get
            {
                foreach (IRastreabilidade rastreado in Rastreabilidades)
                {
                    // Contains uses the product's Equals, so a product referenced by several
                    // traceability records, or already in the list, is added only once.
                    if (!this._produtos.Contains(rastreado.Produto))
                    {
                        this._produtos.Add(rastreado.Produto);
                    }
                }

                return this._produtos;
            }
        }

        /// <summary>
        /// Replacing this list does not remove products that earlier Produtos reads already merged
        /// into the stored product list.
        /// </summary>
        public IList<IRastreabilidade> Rastreabilidades
        {
            get { return _rastreabilidades; }
            set { _rastreabilidades = value; }
        }

        public string DescricaoStatusOrdemServico
        {
            get { return Status.Descricao; }
        }

        /// <summary>
        /// This and the other Nome properties below walk the linked objects directly. Each throws
        /// NullReferenceException if its link (Movimentacao, Prescricao or Laboratorio, or the
        /// Cliente, Vendedor, Prescritor or Paciente beneath them) is null. A cloned order has no
        /// Movimentacao, so NomeCliente and NomeVendedor throw on it until one is set.
        /// </summary>
        public string NomeCliente
        {
            get { return this._movimentacao.Cliente.Nome; }
        }

        public string NomePrescritor
        {
            get { return this._receita.Prescritor.Nome; }
        }

        public string RegOrgaoPrescritor
        {
            get { return this._receita.Prescritor.RegOrgao; }
        }

        public string NomeLaboratorio
        {
            get { return this._laboratorio.Nome; }
        }

        public string NomeVendedor
        {
            get { return this._movimentacao.Vendedor.Nome; }
        }

        public string NomePaciente
        {
            get { return this._receita.Paciente.Nome; }
        }
        #endregion

        #region Métodos Sobrescritos

        /// <summary>
        /// Equality by Codigo among OrdemServico instances only. GetHashCode is also based on
        /// Codigo.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is OrdemServico)
            {
                return (obj as OrdemServico).Codigo == this.Codigo;
            }
            else return false;
        }

        public override int GetHashCode()
        {
            return this.Codigo.GetHashCode();
        }

        /// <summary>
        /// Formats as Codigo, a spaced hyphen, then Descricao: Codigo 42 with Descricao "Lentes"
        /// gives "42 - Lentes", and a null Descricao gives "42 - ".
        /// </summary>
        public override string ToString()
        {
            return this._codigo.ToString() + " - " + this._descricao;
        }

        /// <summary>
        /// Prescricao, Laboratorio and every traceability and history item are cloned. Each must
        /// implement ICloneable and be non-null, or this throws. Movimentacao and the stored
        /// product list are not copied, so on the clone
        /// Produtos is rebuilt only from the cloned traceability records.
        /// </summary>
        public object Clone()
        {
            return new OrdemServico
            {
                Codigo = Codigo,
                Descricao = Descricao,
                Data = Data,
                DataEnvio = DataEnvio,
                DataPrevisao = DataPrevisao,
                HoraPrevisao = HoraPrevisao,
                DataRetorno = DataRetorno,
                DataEntrega = DataEntrega,
                DataAceiteRespTecnico = DataAceiteRespTecnico,
                Status = Status,
                Observacao = Observacao,
                Prescricao = (IPrescricao)((ICloneable)this.Prescricao).Clone(),
                UtilizaCopiaPrescricao = UtilizaCopiaPrescricao,
                Laboratorio = (ILaboratorio)((ICloneable)Laboratorio).Clone(),
                Rastreabilidades = this.Rastreabilidades.Select(r => (IRastreabilidade)((ICloneable)r).Clone()).ToList(),
                Historico = Historico.Select(h => (IHistorico)((ICloneable)h).Clone()).ToList()
            };
        }

        #endregion
    }
}
