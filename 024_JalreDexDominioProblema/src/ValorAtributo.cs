/*
 * Stores one attribute's value for one patient as a string, with identity by Codigo. Equals
 * accepts any IValorAtributo with the same code, GetHashCode uses the code, and the == and !=
 * operators pass through Equals after handling a null left side. ToString returns the raw value,
 * which may be null.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace JalreDex.DominioProblema
{
	[Serializable]
	public class ValorAtributo : IValorAtributo
	{
		private long _codigo;
		private IPaciente _paciente;
		private IAtributo _atributo;
		private string _valor;
		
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
		
		public IPaciente Paciente
		{
			get
			{
				return _paciente;
			}
			
			set
			{
				_paciente = value;
			}
		}
		
		public IAtributo Atributo
		{
			get
			{
				return _atributo;
			}
			
			set
			{
				_atributo = value;
			}
		}
		
		public string Valor
		{
			get
			{
				return _valor;
			}
			
			set
			{
				_valor = value;
			}
		}
		
		public override string ToString()
		{
			return Valor;
		}
		
		public override int GetHashCode()
		{
			return Codigo.GetHashCode();
		}
		
		public static bool operator == ( ValorAtributo valorAtributo , object obj )
		{
			// A null left side equals only a null right side; otherwise Equals decides.
			if ( ReferenceEquals( valorAtributo, null ) )
				return ReferenceEquals( obj, null );
			return valorAtributo.Equals( obj );
		}
		
		public static bool operator != ( ValorAtributo valorAtributo , object obj )		
		{
			return !( valorAtributo == obj );
		}
		
		public override bool Equals( object obj )
		{
			bool igual = false;
			if ( obj is IValorAtributo )
				igual = ( obj as IValorAtributo ).Codigo.Equals( Codigo );
			return igual;
		}
	}
}
