/*
 * Cost centre with code, name, a main-centre flag and its company; it displays by name and
 * compares and hashes by Codigo alone.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace GalraRex.DominioProblema.Logistica
{
	public class CentroCusto : ICentroCusto
	{
		public long Codigo { get; set; }

		public string Nome { get; set; }

		public bool EhCustoPrincipal { get; set; }

		public IEmpresa IEmpresa { get; set; }

		public override string ToString()
		{
			return Nome;
		}

		public override int GetHashCode()
		{
			// A Codigo outside the int range makes Convert.ToInt32 throw OverflowException, so
			// hashing needs codes that fit in an int.
			return Convert.ToInt32(Codigo);
		}

		public override bool Equals(object obj)
		{
			// Accepts subclasses too and ignores Nome, EhCustoPrincipal and company.
			return (obj is CentroCusto) && (((CentroCusto)obj).Codigo == Codigo);
		}
	}
}
