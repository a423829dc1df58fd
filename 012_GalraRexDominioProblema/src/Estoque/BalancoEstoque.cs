/*
 * Models a stock count and the quantity counted for each item in each round. BalancoEstoque keeps
 * the header data and gets its items and rounds from facades built by CriadorFachadaEstoque,
 * passing itself so the facade can scope the query. Items load only when CarregarItensBalanco is
 * called, while rounds load on the first read of Contagembalanco and are then cached. Equality
 * uses Identificador, and ContagemItemBalanco also compares the company code.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System;
using System.Collections.Generic;
using System.Linq;
using GalraRex.PrototipoCriador.Criadores.Fachada;

namespace GalraRex.DominioProblema.Estoque
{
    [System.Serializable]
    public class BalancoEstoque : IBalancoEstoque
    {
        private Int64 _identificador;
        private String _observacao;
        private DateTime _dataInicial;
        private DateTime _dataFinal;
        private String _descricao;
        private EBalancoStatus _situacao;

        private IEmpresa _empresa;
        private IList<IItemBalanco> _itensBalanco;
        private IList<IContagemBalanco> _contagembalanco;
        /// <summary>
        /// Starts as true, so a new instance reports itself as changed until a caller clears the
        /// flag.
        /// </summary>
        private bool _alterado = true;

        public bool AtualizaEstoque { get; set; }

        public long Identificador { get => _identificador; set => _identificador = value; }
        public string Observacao { get => _observacao; set => _observacao = value; }
        public DateTime DataInicial { get => _dataInicial; set => _dataInicial = value; }
        public DateTime DataFinal { get => _dataFinal; set => _dataFinal = value; }
        public string Descricao { get => _descricao; set => _descricao = value; }
        public EBalancoStatus Situacao { get => _situacao; set => _situacao = value; }
        
        public IEmpresa Empresa { get => _empresa; set => _empresa = value; }
        public IList<IItemBalanco> ItensBalanco { get => _itensBalanco; set => _itensBalanco = value; }
        /// <summary>
        /// The getter returns the cached list, or calls CarregaContagemBalanco when it is null,
        /// which stores the result. Setting null makes the next read fetch again, and a facade that
        /// returns null leads to a fetch on every read.
        /// </summary>
        public IList<IContagemBalanco> Contagembalanco
        {
            get =>
                _contagembalanco ?? CarregaContagemBalanco();
            set => _contagembalanco = value;
        }
        public bool Alterado { get => _alterado; set => _alterado = value; }

        /// <summary>
        /// Only Identificador is hashed, which matches Equals: two counts with the same code are
        /// equal whatever their other fields hold, including two left at code 0.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Identificador.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            bool p = false;
            // Any IBalancoEstoque implementation is compared by code, and null or any other type
            // gives false.
            if (obj is IBalancoEstoque)
            {
                p = (obj as IBalancoEstoque).Identificador.Equals(this.Identificador);
            }
            return p;
        }

        public override string ToString()
        {
            return this.Identificador.ToString() + " - " + this.Descricao;
        }

        /// <summary>
        /// A new facade is requested on each call and none is kept.
        /// </summary>
        private static IFachadaItemBalanco FachadaItemBalanco()
        {
            return CriadorFachadaEstoque.CrieFachadaItemBalanco();
        } 
        private static IFachadaContagemBalanco FachadaContagemBalanco()
        {
            return CriadorFachadaEstoque.CrieFachadaContagemBalanco();
        }
        
        /// <summary>
        /// When apenascontidobalanco is false, every item the facade returns for dadosPesquisa
        /// replaces _itensBalanco. When it is true, only items with ContidonoBalanco set are kept,
        /// in a new List. The previous list is overwritten in both cases.
        /// </summary>
        public void CarregarItensBalanco(MetaDadosPesquisa dadosPesquisa, bool apenascontidobalanco = false)
        {
            if (!apenascontidobalanco)
                _itensBalanco = FachadaItemBalanco().ObtemItensBalanco(dadosPesquisa, this);
            else
            {
                _itensBalanco = FachadaItemBalanco().ObtemItensBalanco(dadosPesquisa, this).Where(p=>p.ContidonoBalanco).ToList();
            }       
        }    

        private IList<IContagemBalanco> CarregaContagemBalanco()
        {
            // The assignment inside the return both caches the list and hands it back to the
            // getter.
            return _contagembalanco = FachadaContagemBalanco().RetornaListaContagem(this);
        }

     
    }

    [System.Serializable]
    public class ContagemItemBalanco : IContagemItemBalanco
    {
        private decimal _quantidadeContada;
        private IContagemBalanco _contagemBalanco;
        private IItemBalanco _itembalanco;
        private bool _selecionado;
        private Int64 _identificador;

        /// <summary>
        /// The read formats the stored value with the string from CasasDecimaisParametro and parses
        /// it back, so reads give the rounded value while writes keep full precision. For example,
        /// with a format such as "F2", a stored 3.456 reads as 3.46.
        /// </summary>
        public decimal QuantidadeContada { get => Convert.ToDecimal(_quantidadeContada.ToString(PrototipoCriador.Uteis.Utilitários.UtilitarioInterno.CasasDecimaisParametro())); set => _quantidadeContada = value; }
        public IContagemBalanco ContagemBalanco { get => _contagemBalanco; set => _contagemBalanco = value; }
        public IItemBalanco Itembalanco { get => _itembalanco; set => _itembalanco = value; }
        public bool Selecionado { get => _selecionado; set => _selecionado = value; }
        public long Identificador { get => _identificador; set => _identificador = value; }
        
      
        /// <summary>
        /// Adds the item code to the company code, which it reaches through
        /// ContagemBalanco.BalancoEstoque.Empresa. A null anywhere in that chain throws, so the
        /// chain must be set before the object goes into a hash set or dictionary.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Identificador.GetHashCode() +
                   this.ContagemBalanco.BalancoEstoque.Empresa.Codigo.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            bool p = false;
            if (obj is IContagemItemBalanco)
            {
                // The non-short-circuit & evaluates both sides, so the company chain on both
                // objects must be non-null even when the item codes already differ.
                p = (obj as IContagemItemBalanco).Identificador.Equals(this.Identificador) &
                    (obj as IContagemItemBalanco).ContagemBalanco.BalancoEstoque.Empresa.Codigo.Equals(this.ContagemBalanco.BalancoEstoque.Empresa.Codigo);
            }
            return p;
        }

        public override string ToString()
        {
            // Shows the round number of the owning round, so ContagemBalanco must be set first.
            return this.ContagemBalanco.Contagem.ToString();
        }
    }
}
