/*
 * Holds a carrier's code, name and trade name; equality stays by reference, and code 3 with Nome
 * "X" prints "Transportadora: 3 - X".
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Papel
{
    [Serializable]
	public class Transportadora : ITransportadora
	{
        public long Codigo { get; set; }
        public string Nome { get; set; }

        public string NomeFantasia { get; set; }

		public override string ToString()
		{
			return "Transportadora: " + Codigo + " - " + Nome;
		}
	}
}
