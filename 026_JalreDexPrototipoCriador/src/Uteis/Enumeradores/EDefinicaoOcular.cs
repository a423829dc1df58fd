/*
 * Two-value enumerator for the viewing distance. Its Ids are the strings "Longe" and "Perto",
 * equal to their descriptions, and each getter builds a new instance on every read.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
	[Serializable]
	public class EDefinicaoOcular : EnumeradorAbstrato<EDefinicaoOcular>
	{
		protected EDefinicaoOcular(object Id, string Descricao) : base(Id, Descricao) { }

		protected EDefinicaoOcular(object Id) : base(Id) { }

		public static EDefinicaoOcular Longe
		{
			get { return new EDefinicaoOcular(Id: "Longe", Descricao: "Longe"); }
		}

		public static EDefinicaoOcular Perto
		{
			get { return new EDefinicaoOcular(Id: "Perto", Descricao: "Perto"); }
		}
	}
}
