/*
 * Exception for failures while reversing accounting movements, carrying a message and an optional
 * inner exception; it is serializable, and its protected constructor and explicit GetObjectData
 * pass all serialized state to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace GalraRex.FachadaPersistencia.Mapeadores.Excecoes
{
	/// <summary>
	/// Exceção referente a estorno de movimentações contábeis
	/// </summary>
	[Serializable]
	public class EstornoException : ApplicationException, ISerializable
	{
		public EstornoException(string mensagem) : base(mensagem)
		{
		}

		public EstornoException(string mensagem, Exception innerEx) : base(mensagem, innerEx)
		{
		}

		protected EstornoException(SerializationInfo info, StreamingContext context) : base (info, context)
		{
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
	}
}
