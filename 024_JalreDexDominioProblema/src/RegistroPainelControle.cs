/*
 * Control panel entry with a code, description, type and a string-keyed set of items. Unlike the
 * other entities here it is not marked serializable.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.DominioProblema
{
	public class RegistroPainelControle : IRegistroPainelControle
	{
		private long _codigo;
		private string _descricao;
		/// <summary>
		/// Created once; the property below is get-only, so callers add and remove items in place.
		/// </summary>
		private IDictionary<string, IItemRegistroPainelControle> _itensRegistro = new Dictionary<string, IItemRegistroPainelControle>();
		private ETipoRegistroPainelControle _tipoRegistro;
		
		public long Codigo
		{
			get
			{
				return _codigo;
			}
			set
			{
				_codigo = value;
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
				_descricao = value;
			}
		}
		

		public IDictionary<string, IItemRegistroPainelControle> ItensRegistro
		{
			get
			{
				return _itensRegistro;
			}	
		}
		
		public ETipoRegistroPainelControle TipoRegistro
		{
			get
			{
				return _tipoRegistro;
			}
			set
			{
				_tipoRegistro = value;
			}
		}
		
		public override bool Equals( object obj )
		{
			// Only another RegistroPainelControle can match, never some other
			// IRegistroPainelControle; codes decide equality.
			if ( ! ( obj is RegistroPainelControle ) )
				return false;
			return ( (RegistroPainelControle)obj ).Codigo == _codigo;
		}
		
		public override int GetHashCode()
		{
			return _codigo.GetHashCode();
		}
		
		public override string ToString()
		{
			// Returns null when no description is set.
			return _descricao;
		}
	}
	
}
