/*
 * Enumerator for the eye side, with string Ids equal to their descriptions, plus a lookup from
 * that text to the matching value.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
	[Serializable]
	public class EPosicaoOcular : EnumeradorAbstrato<EPosicaoOcular>
	{
		protected EPosicaoOcular(object Id, string Descricao) : base(Id, Descricao) { }

		protected EPosicaoOcular(object Id) : base(Id) { }

		public static EPosicaoOcular Direito
		{
			get { return new EPosicaoOcular(Id: "Direito", Descricao: "Direito"); }
		}

		public static EPosicaoOcular Esquerdo
		{
			get { return new EPosicaoOcular(Id: "Esquerdo", Descricao: "Esquerdo"); }
		}

		/// <summary>
		/// The match is exact and case-sensitive on "Direito" or "Esquerdo"; any other text, such
		/// as "direito", or null falls through and returns null instead of throwing.
		/// </summary>
		public static EPosicaoOcular DefinePosicaoOcular(string posicaoOcular)
		{
			switch (posicaoOcular)
			{
				case "Direito":
					
					return Direito;

				case "Esquerdo":

					return Esquerdo;
			}
            
            return null;
		}
	}
}
