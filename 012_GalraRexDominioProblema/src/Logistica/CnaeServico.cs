/*
 * CNAE service activity with an internal code, the CNAE code and its description; ToString joins
 * code, description and CNAE code with commas.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System;

namespace GalraRex.DominioProblema.Logistica
{
	[Serializable]
	public class CnaeServico : ICnaeServico
	{
		public long Codigo { get; set; }

		public string CodigoCnae { get; set; }

		public string DescricaoAtividade { get; set; }

		public override string ToString()
		{
			return Codigo.ToString() + "," + DescricaoAtividade + "," + CodigoCnae;
		}
	}
}
