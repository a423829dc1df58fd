/*
 * Lazy-loading proxy over an IProdutoGrade. Most plain product data is read and written straight
 * through to the wrapped object. The supplier, manufacturer, grade and box are instead fetched
 * from their facades on first read, using a stored code. Each related object has a code field and
 * a loaded flag: changing the code clears the flag so the next read fetches again, and assigning
 * the object directly sets the flag so no fetch happens. Setting the product Codigo clears all
 * four flags. Several members are auto-properties kept on the proxy and never reach the wrapped
 * product.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.DominioProblema.Logistica
{
    [Serializable]
    public class ProdutoGradeVirtualProxy : IProdutoGradeVirtualProxy
    {
        #region Atributos

        /// <summary>
        /// The product is stored without a null check, so each forwarding member throws if it is
        /// null.
        /// </summary>
        private readonly IProdutoGrade _produto;

        /// <summary>
        /// The loaded flags start false, so the first read of each related object triggers a fetch
        /// even if no code was set; in that case the fetch uses code zero.
        /// </summary>
        private bool _carregouFornecedor;
        private bool _carregouFabricante;
        private bool _carregouGrade;
        private bool _carregouCaixa;

        /// <summary>
        /// These codes are used only for lookups. They live on the proxy and are not copied to the
        /// wrapped product.
        /// </summary>
        private long _codigoFornecedor;
        private long _codigoFabricante;
        private long _codigoGrade;
        private long _codigoCaixa;

        #endregion

        #region Construtor

        public ProdutoGradeVirtualProxy(IProdutoGrade produto)
        {
            _produto = produto;
        }

        #endregion

        #region Propriedades

        public long CodigoFornecedor
        {
            get
            {
                return _codigoFornecedor;
            }
            set
            {
                _codigoFornecedor = value;
                // Clearing the flag makes the next Fornecedor read query the facade with the new
                // code. Until then, the old supplier stays in the wrapped product.
                _carregouFornecedor = false;
            }
        }

        public long CodigoFabricante
        {
            get
            {
                return _codigoFabricante;
            }
            set
            {
                _codigoFabricante = value;
                _carregouFabricante = false;
            }
        }

        public long CodigoGrade
        {
            get
            {
                return _codigoGrade;
            }
            set
            {
                _codigoGrade = value;
                _carregouGrade = false;
            }
        }

        public long CodigoCaixa
        {
            get
            {
                return _codigoCaixa;
            }
            set
            {
                _codigoCaixa = value;
                _carregouCaixa = false;
            }
        }

        public string Codigo
        {
            get
            {
                return _produto.Codigo;
            }
            set
            {
                _produto.Codigo = value;
                // All four cached lookups are discarded, but the four code fields keep their
                // values, so the next reads fetch again with the same codes.
                _carregouFornecedor = false;
                _carregouFabricante = false;
                _carregouGrade = false;
                _carregouCaixa = false;
            }
        }

        public string Nome
        {
            get
            {
                return _produto.Nome;
            }
            set
            {
                _produto.Nome = value;
            }
        }

        public decimal PrecoVarejo
        {
            get
            {
                return _produto.PrecoVarejo;
            }
            set
            {
                _produto.PrecoVarejo = value;
            }
        }

        public decimal Custo
        {
            get
            {
                return _produto.Custo;
            }
            set
            {
                _produto.Custo = value;
            }
        }

        public IFabricante Fabricante
        {
            get
            {
                // Example: with CodigoFabricante 7, the first read makes one ObtenhaFabricante(7)
                // call. Later reads return the stored value until CodigoFabricante or Codigo
                // changes; setting 9 makes the next read call ObtenhaFabricante(9).
                if (_carregouFabricante == false)
                {
                    _produto.Fabricante = FachadaFabricante().ObtenhaFabricante(CodigoFabricante);
                    _carregouFabricante = true;
                }
                return _produto.Fabricante;
            }
            set
            {
                _produto.Fabricante = value;
                // A directly assigned manufacturer counts as loaded. A later change of
                // CodigoFabricante or Codigo replaces it with the fetched one on the next read.
                _carregouFabricante = true;
            }
        }

        public string CodificacaoFiscal
        {
            get
            {
                return _produto.CodificacaoFiscal;
            }
            set
            {
                _produto.CodificacaoFiscal = value;
            }
        }

        /// <summary>
        /// From here, CodigoListaServico, CodigoBarras, CadastroTributacao, Estoque, CnaeServico
        /// and GrupoProduto are stored on the proxy only. They neither reflect nor change the
        /// wrapped product.
        /// </summary>
        public int CodigoListaServico { get; set; }

        public string CodigoBarras { get; set; }

        public ICadastroTributacao CadastroTributacao { get; set; }

        #endregion

        #region Metodos

        public IEstoque Estoque { get; set; }

        public ICnaeServico CnaeServico { get; set; }

        public IGrupoProduto GrupoProduto { get; set; }

        public IFornecedor Fornecedor
        {
            get
            {
                if (_carregouFornecedor == false)
                {
                    _produto.Fornecedor = FachadaFornecedor().ObtenhaFornecedor(CodigoFornecedor);
                    _carregouFornecedor = true;
                }
                return _produto.Fornecedor;
            }
            set
            {
                _produto.Fornecedor = value;
                _carregouFornecedor = true;
            }
        }

        public ICaixa Caixa
        {
            get
            {
                if (_carregouCaixa == false)
                {
                    // The box is looked up through the product-grade facade, which has no separate
                    // box facade.
                    _produto.Caixa = FachadaProdutoGrade().ObtenhaCaixa(CodigoCaixa);
                    _carregouCaixa = true;
                }
                return _produto.Caixa;
            }
            set
            {
                _produto.Caixa = value;
                _carregouCaixa = true;
            }
        }

        public IGrade Grade
        {
            get
            {
                if (_carregouGrade == false)
                {
                    _produto.Grade = FachadaGrade().ObtenhaGrade(CodigoGrade);
                    _carregouGrade = true;
                }
                return _produto.Grade;
            }
            set
            {
                _produto.Grade = value;
                _carregouGrade = true;
            }
        }

        public string Referencia
        {
            get
            {
                return _produto.Referencia;
            }
            set
            {
                _produto.Referencia = value;
            }
        }

        public bool Inativo
        {
            get
            {
                return _produto.Inativo;
            }
            set
            {
                _produto.Inativo = value;
            }
        }

        /// <summary>
        /// Also a proxy-only value that is not passed to the wrapped product.
        /// </summary>
        public string produto_fornecedor
        {
            get;
            set;
        }

        public string Tipo
        {
            get
            {
                // These members reach the wrapped product through IProduto. If the wrapped object
                // does not implement that interface, the cast throws InvalidCastException.
                return ((IProduto)_produto).Tipo;
            }
            set
            {
                ((IProduto)_produto).Tipo = value;
            }
        }

        public string Marca
        {
            get
            {
                return ((IProduto)_produto).Marca;
            }
            set
            {
                ((IProduto)_produto).Marca = value;
            }
        }

        public string Modelo
        {
            get
            {
                return ((IProduto)_produto).Modelo;
            }
            set
            {
                ((IProduto)_produto).Modelo = value;
            }
        }

        public string Cor
        {
            get
            {
                return ((IProduto)_produto).Cor;
            }
            set
            {
                ((IProduto)_produto).Cor = value;
            }
        }

        public string CodigoOriginal
        {
            get
            {
                return ((IProduto)_produto).CodigoOriginal;
            }
            set
            {
                ((IProduto)_produto).CodigoOriginal = value;
            }
        }
        
        /// <summary>
        /// Embalagem, BloqueioEmbalagem, Fracionado, CodBarrasLista and ETipoProduto are likewise
        /// proxy-only auto-properties, and CodBarrasLista starts null.
        /// </summary>
        public decimal Embalagem { get; set; }

        public bool BloqueioEmbalagem { get; set; }

        public void ValidaBloqueioEmbalagem(bool efetuapergunta) { }

        public bool Fracionado { get; set; }

        public IList<GalraRex.PrototipoCriador.Interfaces.DominioProblema.ICodigoBarras> CodBarrasLista { get; set; }

        public ETipoProduto ETipoProduto { get; set; }

        /// <summary>
        /// Each facade helper calls its factory's Crie on every lazy fetch rather than keeping a
        /// facade in a field.
        /// </summary>
        private IFachadaProdutoGrade FachadaProdutoGrade()
        {
            return CriadorFachadaProdutoGrade.Crie();
        }

        private IFachadaFornecedor FachadaFornecedor()
        {
            return CriadorFachadaFornecedor.Crie();
        }

        private IFachadaFabricante FachadaFabricante()
        {
            return CriadorFachadaFabricante.Crie();
        }

        private IFachadaGrade FachadaGrade()
        {
            return CriadorFachadaGrade.Crie();
        }
        #endregion
    }
}
