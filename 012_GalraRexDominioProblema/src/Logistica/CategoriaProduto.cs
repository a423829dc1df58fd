/*
 * Product category that keeps its parent category, its child categories and its own products. The
 * product list is loaded lazily through the logistics facade on the first read. The other members
 * are plain fields. Equality and hashing use only Codigo.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Logistica
{
	[Serializable]
	public class CategoriaProduto : ICategoriaProduto
	{
		/// <summary>
		/// Holds the products once the first read of ListaProdutos has filled it from the facade;
		/// until then it is an empty list.
		/// </summary>
		private IList<IProduto> _listaProdutos = new List<IProduto>();
		private IList<ICategoriaProduto> __listaFilhos = new List<ICategoriaProduto>();
		private long _codigo;
		private string _descricao;
		private bool _status;
		private ICategoriaProduto _grupoProdutoPai;
		/// <summary>
		/// True until ListaProdutos has loaded once; only that getter clears it.
		/// </summary>
		private bool _primeiraChamada = true;

		public long Codigo
		{
			get
			{
				return _codigo;
			}
			set
			{
				this._codigo = value;
			}
		}

		public string Descricao
		{
			get
			{
				return _descricao;
			}
			set
			{
				this._descricao = value;
			}
		}

		public bool Status
		{
			get
			{
				return _status;
			}
			set
			{
				this._status = value;
			}
		}

		public ICategoriaProduto GrupoProdutoPai
		{
			get
			{
				return _grupoProdutoPai;
			}
			set
			{
				this._grupoProdutoPai = value;
			}
		}

		public IList<IProduto> ListaProdutos
		{
			get
			{
				// The first read asks the facade for this category's products, and later reads
				// return the cached list. Assigning a list through the setter leaves this flag
				// unchanged, so a list assigned before the first read is replaced by the facade
				// result.
				if (_primeiraChamada)
				{
					IFachadaLogistica fachada = CriadorFachadasLogistica.CrieFachadaLogistica();
					_listaProdutos = fachada.ObtenhaProdutosCategoria(this);
					_primeiraChamada = false;
				}

				return _listaProdutos;
			}
			set
			{
				this._listaProdutos = value;
			}
		}

		public IList<ICategoriaProduto> ListaFilhos
		{
			get
			{
				return __listaFilhos;
			}
			set
			{
				this.__listaFilhos = value;
			}
		}

		/// <summary>
		/// Needs the exact same runtime type, so a subclass instance never equals a
		/// CategoriaProduto; after that the only thing compared is Codigo.
		/// </summary>
		public override bool Equals(Object obj)
		{
			//Verifica se o objeto passado é nulo ou se o tipo do objeto é diferente.
			if (obj == null || this.GetType() != obj.GetType())
			{
				return false;
			}

			else if (_codigo == ((CategoriaProduto)obj).Codigo)
			{
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Codigo 5 gives 79 * 7 + 5 = 558, because long.GetHashCode of a small positive value
			// is the value itself.
			int hash = 7;
			hash = 79 * hash + this.Codigo.GetHashCode();
			return hash;
		}

		public override string ToString()
		{
			return Codigo.ToString() + " - " + Descricao;
		}
	}
}
