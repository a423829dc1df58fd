/*
 * Links a product and a quantity to a service order, with read-only properties that forward to
 * product fields. Identity is the pair of service order and product: Equals compares both and
 * GetHashCode adds their hash codes. Clone is shallow, sharing product and order.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace JalreDex.DominioProblema
{
	[Serializable]
	public class Rastreabilidade : IRastreabilidade, ICloneable
	{
		private IProduto _produto;
		private double _qtdeProduto;
		private IOrdemServico _ordemServico;
		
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
		
		public double QuantidadeProduto
		{
			get
			{
				return _qtdeProduto;
			}
			set
			{
				_qtdeProduto = value;
			}
		}
		
		public IOrdemServico OrdemServico
		{
			get
			{
				return _ordemServico;
			}
			set
			{
				_ordemServico = value;
			}
		}
		
		/// <summary>
		/// These forwarding properties throw while Produto is null.
		/// </summary>
		public string CodigoProduto
		{
			get
			{
				return _produto.Codigo;
			}			
		}
		
		public string DescricaoProduto
		{
			get
			{
				return _produto.Nome;
			}			
		}
		
		public string TipoProduto
		{
			get
			{
				return _produto.Tipo;
			}
		}
		
		public string MarcaProduto
		{
			get
			{
				return _produto.Marca;
			}
		}
		
		public string ModeloProduto
		{
			get
			{
				return _produto.Modelo;
			}
		}
		
		public string CorProduto
		{
			get
			{
				return _produto.Cor;
			}
		}
		
		public object Clone()
		{
			return MemberwiseClone();
		}
		
		public override int GetHashCode()
		{
			// Needs both OrdemServico and Produto set, or it throws.
			return this.OrdemServico.GetHashCode() + this.Produto.GetHashCode();
		}
		
		public static bool operator == ( Rastreabilidade rast , object obj )
		{
			if ( ReferenceEquals( rast, null ) )
				return ReferenceEquals( obj, null );
			return rast.Equals( obj );
		}
		
		public static bool operator != ( Rastreabilidade rast , object obj )		
		{
			return !( rast == obj );
		}
		
		public override bool Equals( object obj )
		{
			bool igual = false;
			if ( obj is IRastreabilidade )
			{
				// The other object's order and product receive the Equals call, so a null in
				// either there throws rather than yielding false; both checks must pass for true.
				igual = ( ( obj as IRastreabilidade ).OrdemServico ).Equals( this.OrdemServico );
				igual &= ( ( obj as IRastreabilidade ).Produto ).Equals( this.Produto );
			}
			return igual;
		}
	}
}
