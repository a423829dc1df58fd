/*
 * Represents one product line in a stock balance: stock of the day, the selected count and its
 * quantity, the stock difference, and flags for inclusion and change. Its two count lists load on
 * demand: reading ContagemItemBalanco or Contagemcodigobarras while the field is null asks a
 * facade from CriadorFachadaEstoque for the data and caches it in the field. Reads of EstoqueDia
 * and Diferencaestoque pass through a format string from UtilitarioInterno and are parsed back,
 * while the stored values stay as set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using GalraRex.PrototipoCriador.Criadores.Fachada;


namespace GalraRex.DominioProblema.Estoque
{
    [Serializable()]
    public class ItemBalanco : IItemBalanco
    {
        #region Atributos
        private long _identificador;
        private decimal _estoqueDia;
        private IProduto _produto;
        private IList<IContagemItemBalanco> _contagemItemBalanco;
        private IBalancoEstoque _balancoestoque;
        private decimal _qtdecontagemselecionada;
        private long _identificadorContagemSelecionada;
        private decimal _diferencaestoque;
        private bool _alterado;
        private IList<IContagemPorCodigoBarras> _contagemcodigobarras;
        #endregion

        #region Construtor

        #endregion
        #region Propriedades Get; Set;
        public bool ContidonoBalanco
        {
            get;
            set;
        }
        //Descrição: Estoque no balanco
        public decimal EstoqueDia
        {
            get
            {
                // The value is formatted with the pattern returned by CasasDecimaisParametro and
                // converted back with Convert.ToDecimal, both under the current culture, so the
                // value read follows that pattern rather than the raw field.
                return Convert.ToDecimal(_estoqueDia.ToString(UtilitarioInterno.CasasDecimaisParametro()));
            }
            set
            {
                _estoqueDia = value;
            }
        }

        //Descrição: Produto
        public IProduto Produto
        {
            get
            {
                return _produto;
            }
            set
            {
                _produto = value;
            }
        }

        //Descrição: Lista de contagens dos itens
        public IList<IContagemItemBalanco> ContagemItemBalanco
        {
            // The ?? loads only when the field is null; once loaded the list is reused, and
            // assigning null forces a fresh load on the next read. If the facade returns null,
            // every read calls it again.
            get { return _contagemItemBalanco ?? CarregarContagemItensBalanco(); }
            set { _contagemItemBalanco = value; }
        }

        //Descrição: Identificador do item do balanço
        public long Identificador
        {
            get { return _identificador; }
            set { _identificador = value; }
        }

        //Descrição: Controle de contagem do estoque
        public IBalancoEstoque Balancoestoque
        {
            get { return _balancoestoque; }
            set { _balancoestoque = value; }
        }

        public decimal QtdeContagemselecionada
        {
            get
            {
                return _qtdecontagemselecionada;
            }
            set
            {
                _qtdecontagemselecionada = value;
            }
        }

        public long IdentificadorContagemSelecionada
        {
            get { return _identificadorContagemSelecionada; }
            set { _identificadorContagemSelecionada = value; }
        }


        public decimal Diferencaestoque
        {
            // Same format-and-parse round trip as EstoqueDia.
            get { return Convert.ToDecimal(_diferencaestoque.ToString(UtilitarioInterno.CasasDecimaisParametro())); }
            set
            {
                _diferencaestoque = value;
            }
        }


        public bool Alterado
        {
            get
            {
                return _alterado;
            }

            set
            {
                _alterado = value;
            }
        }
        public IList<IContagemPorCodigoBarras> Contagemcodigobarras 
        {
            // Same lazy pattern as ContagemItemBalanco, using the barcode count facade with only
            // this item as input.
            get { return _contagemcodigobarras ?? CarregaListaCodigoBarras(); }
            set { _contagemcodigobarras = value; }
        }
        #endregion
        #region Sobrescrições
        public override int GetHashCode()
        {
            return Identificador.GetHashCode(); 
        }
        /// <summary>
        /// Any IItemBalanco with the same Identificador matches, whatever its product or counts.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retorno = false;
            if (obj is IItemBalanco)
            {
                retorno = ((IItemBalanco)obj).Identificador.Equals(Identificador);
            }
            return retorno;
        }
        #endregion
        #region Métodos privados
        private IFachadaContagemItemBalanco FachadaContagemItemBalanco()
        {
            return CriadorFachadaEstoque.CrieFachadaContagemItemBalanco();
        }
        #endregion
        #region Métodos públicos
        //Descrição: Função que retorna lista de contagem de itens de estoque
        public IList<IContagemItemBalanco> CarregarContagemItensBalanco()
        {
            // Public, so a caller can force a reload; the facade receives whatever Balancoestoque
            // holds at call time together with this item, and the result is stored in the field
            // before being returned.
            return _contagemItemBalanco = FachadaContagemItemBalanco().RetornaListaContagem(Balancoestoque, this);
        }
        private IList<IContagemPorCodigoBarras> CarregaListaCodigoBarras()
        {
            IFachadaContagemItemCodigoBarras _fachada = CriadorFachadaEstoque.CrieFachadaContagemItemCodBarras();
            _contagemcodigobarras = _fachada.RetornaListaContagemCodigoBaras(this);
            return _contagemcodigobarras;
        }
        #endregion

    }
}
