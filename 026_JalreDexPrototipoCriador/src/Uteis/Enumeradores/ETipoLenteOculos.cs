/*
 * Enumerator for the spectacle-lens type with short Ids 0 to 4. Nenhum is 0, the single-vision
 * values are split into near (1) and far (2), then Bifocal is 3 and Multifocal is 4.
 */
using System;
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
	[Serializable]
	public class ETipoLenteOculos : EnumeradorAbstrato<ETipoLenteOculos>
	{
		protected ETipoLenteOculos(object Id, string Descricao) : base(Id, Descricao) { }

		protected ETipoLenteOculos(object Id) : base(Id) { }

		/// <summary>
		/// Nenhum takes Id 0, so every actual lens type has a positive Id.
		/// </summary>
		public static ETipoLenteOculos Nenhum
		{
			get { return new ETipoLenteOculos(Id: (short)0, Descricao: "Nenhum"); }
		}

		public static ETipoLenteOculos MonofocalPerto
		{
			get { return new ETipoLenteOculos(Id: (short)1, Descricao: "Monofocal - Perto"); }
		}

		public static ETipoLenteOculos MonofocalLonge
		{
			get { return new ETipoLenteOculos(Id: (short)2, Descricao: "Monofocal - Longe"); }
		}

		public static ETipoLenteOculos Bifocal
		{
			get { return new ETipoLenteOculos(Id: (short)3, Descricao: "Bifocal"); }
		}

		public static ETipoLenteOculos Multifocal
		{
			get { return new ETipoLenteOculos(Id: (short)4, Descricao: "Multifocal"); }
		}
	}
}
