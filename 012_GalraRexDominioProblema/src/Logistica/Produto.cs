/*
 * Core product entity with descriptive, pricing, tax, stock and traceability data. Equality, the
 * == and != operators and hashing all go by Codigo, and any IProduto with the same code matches.
 * The barcode list is fetched lazily from the logistics facade for the session's logged company.
 * Changing Codigo marks that list for reload. ValidaBloqueioEmbalagem checks the stock quantity
 * against the package size.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Seguranca.Contexto;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Logistica
{
	[Serializable]
	public class Produto : IProduto
	{
		/// <summary>
		/// Starts CnaeServico, Rastreabilidades and Unidade non-null so callers can use them on a
		/// new product.
		/// </summary>
		public Produto()
		{
			this.CnaeServico = CriadorConceitosLogistica.CrieCnaeServico();
			this.Rastreabilidades = new List<Rastreabilidade>();
			this.Unidade = new UnidadeMedida();
		}

		public string Nome { get; set; }

		public string Tipo { get; set; }

		public string Marca { get; set; }

		public string Modelo { get; set; }

		public string Cor { get; set; }

		public decimal PrecoVarejo { get; set; }

		public decimal Custo { get; set; }

		public decimal CustoMedio { get; set; }

		public decimal PrecoAtacado { get; set; }

		public bool Inativo { get; set; }

		public string CodigoOriginal { get; set; }

		public string CodificacaoFiscal { get; set; }

		public int CodigoListaServico { get; set; }

		public ICadastroTributacao CadastroTributacao { get; set; }

		public string CodigoBarras { get; set; }

		public IGrupoProduto GrupoProduto { get; set; }

		public IEstoque Estoque { get; set; }

		public decimal Embalagem { get; set; }

		public UnidadeMedida Unidade { get; set; }

		public bool BloqueioEmbalagem { get; set; }

		public bool Fracionado { get; set; }

		public ICnaeServico CnaeServico { get; set; }

		public bool ControlaRastreabilidade { get; set; }

		public List<Rastreabilidade> Rastreabilidades { get; set; }

		public override string ToString()
		{
			return Codigo + " - " + Nome;
		}

		/// <summary>
		/// Because the right operand is object, comparing two Produto values binds here; a null
		/// left side is equal only to null.
		/// </summary>
		public static bool operator ==(Produto produto, object obj)
		{
			if (ReferenceEquals(produto, null))
				return obj == null;

			return produto.Equals(obj);
		}

		public static bool operator !=(Produto produto, object obj)
		{
			return !(produto == obj);
		}

		/// <summary>
		/// Any IProduto, a ProdutoGrade included, matches when the code strings are equal; two null
		/// codes also match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is IProduto)
			{
				return ((obj as IProduto).Codigo == this.Codigo);
			}
			else
				return false;
		}

		public override int GetHashCode()
		{
			// A null Codigo makes hashing throw NullReferenceException.
			return Codigo.GetHashCode();
		}

		/// <summary>
		/// Needs Estoque set when the block is on. An Embalagem of zero makes the decimal remainder
		/// throw DivideByZeroException. Quantity 10 with Embalagem 6 leaves remainder 4, so the
		/// quantity becomes 6, one package, not a rounded multiple.
		/// </summary>
		public void ValidaBloqueioEmbalagem(bool efetuapergunta)
		{
			if (!BloqueioEmbalagem)
				return;

			if (Estoque.Quantidade % Embalagem > 0)
			{
				// With efetuapergunta the user is asked first; without it the quantity is replaced
				// without asking.
				if (efetuapergunta)
				{
					// Only an OK answer changes the quantity; any other answer leaves it as it
					// was.
					if (GerenciadorMensagem.Instancia.PubliqueMensagem("Embalagem!", "\n\r\n\r\n\r\n\rQuantidade inválida conforme o controle de embalagens - Deseja que o sistema lance a quantidade correta?", EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_OK))
						Estoque.Quantidade = Embalagem;
				}
				else
					Estoque.Quantidade = Embalagem;
			}
		}

        /// <summary>
        /// Cache behind CodBarrasLista, valid while CodBarrasCarregado is true.
        /// </summary>
        private IList<ICodigoBarras> _codbarralista;

        public IList<ICodigoBarras> CodBarrasLista
        {
            get
            {
                // Every read checks the loaded flag first. A list assigned through the setter is
                // therefore overwritten by the facade on the next read unless a load has already
                // happened for the current code.
                CarregaListaCodigoBarras();
                return _codbarralista;
            }
            set
            {
                _codbarralista = value;
            }
        }

        public ETipoProduto ETipoProduto { get; set; }



		private string _codigo;
        /// <summary>
        /// Cleared on every Codigo assignment so that the next read of CodBarrasLista loads
        /// barcodes for the new code.
        /// </summary>
        private bool CodBarrasCarregado = false;
		public string Codigo
		{
            get
            {
                return _codigo;
            }
            set
            {
                CodBarrasCarregado = false;
                _codigo = value;
            }
        }

        /// <summary>
        /// Builds a probe barcode that carries this product and the company stored in the session
        /// under "EmpresaLogada", then lets the facade return the matching list. The session must
        /// have a principal at this point.
        /// </summary>
        private void CarregaListaCodigoBarras()
        {
            if (CodBarrasCarregado)
                return;

            var fachada = CriadorFachadasLogistica.CrieFachadaLogistica();
            var codbarra = CriadorConceitosLogistica.CrieCodigoBarras();
            codbarra.produto = this;
            codbarra.Empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>("EmpresaLogada");   
            _codbarralista = fachada.RetornaListaCodigoBarras(codbarra);
            CodBarrasCarregado = true;
        }
	}
}
