/*
 * Product row used with a size grid. It has manufacturer, supplier, box, grid and reference, and
 * also meets IProduto, so it can stand where products are expected. Every member is a plain
 * property. It does not override Equals or GetHashCode, so instances compare by reference, and
 * ToString shows the reference.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Logistica
{
	[Serializable]
	public class ProdutoGrade : IProdutoGrade, IProduto
	{
		public string Codigo { get; set; }

		public string Nome { get; set; }

		public string Tipo { get; set; }

		public string Marca { get; set; }

		public string Modelo { get; set; }

		public string Cor { get; set; }

		public string CodificacaoFiscal { get; set; }

		public int CodigoListaServico { get; set; }

		public ICadastroTributacao CadastroTributacao { get; set; }

		public string CodigoOriginal { get; set; }

		public decimal PrecoVarejo { get; set; }

		public decimal Custo { get; set; }

		/// <summary>
		/// Shown by ToString in place of Codigo.
		/// </summary>
		public string Referencia { get; set; }

		public bool Inativo { get; set; }

		public IFabricante Fabricante { get; set; }

		public IFornecedor Fornecedor { get; set; }

		public ICaixa Caixa { get; set; }

		public IGrade Grade { get; set; }

		public string CodigoBarras { get; set; }

		public IGrupoProduto GrupoProduto { get; set; }

		public IEstoque Estoque { get; set; }

		public decimal Embalagem { get; set; }

		public bool BloqueioEmbalagem { get; set; }

		public void ValidaBloqueioEmbalagem(bool efetuapergunta)
		{
		}

		public ICnaeServico CnaeServico { get; set; }

		public bool Fracionado { get; set; }

		/// <summary>
		/// Plain property with no lazy loading, so the list stays null until someone assigns it.
		/// </summary>
		public IList<ICodigoBarras> CodBarrasLista { get; set; }

		public ETipoProduto ETipoProduto { get; set; }

		public override string ToString()
		{
			// Referencia "R1" and Nome "Sapato" give "R1 - Sapato".
			return string.Format("{0} - {1}", Referencia, Nome);
		}
	}
}
