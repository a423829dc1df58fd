/*
 * Size grid with an id, a description, a category text and its list of sizes, all held as plain
 * settable properties.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Logistica
{
	[Serializable]
	public class Grade : IGrade
	{
		public long Id { get; set; }

		public string Descricao { get; set; }

		public string Categoria { get; set; }

		public IList<ITamanho> Tamanhos { get; set; }
	}
}
