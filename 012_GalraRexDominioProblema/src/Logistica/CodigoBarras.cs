/*
 * Barcode linked to a company and a product. Equality and hashing go by the barcode text alone, so
 * two entries for different products or companies that share a barcode compare equal.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace GalraRex.DominioProblema.Logistica
{
	[Serializable]
	public class CodigoBarras : ICodigoBarras
	{
		public long Identificador { get; set; }

        public string Codigobarras { get; set; }

		public IEmpresa Empresa { get; set; }

        public IProduto produto { get; set; }

		public override string ToString()
		{
			return Codigobarras;
		}

		public override bool Equals(object obj)
		{
			// Any ICodigoBarras implementation matches on equal Codigobarras text; Identificador,
			// Empresa and produto are ignored.
			if (obj is ICodigoBarras)
			{
				return ((obj as ICodigoBarras).Codigobarras == this.Codigobarras);
			}
			else
				return false;
		}

		public override int GetHashCode()
		{
			// Codigobarras must be set before hashing, because a null value makes this call throw
			// NullReferenceException.
			return Codigobarras.GetHashCode();
		}
	}
}
