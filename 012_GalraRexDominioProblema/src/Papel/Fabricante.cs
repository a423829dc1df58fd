using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;

namespace GalraRex.DominioProblema.Papel
{
    /// <summary>
    /// Equals and GetHashCode are not overridden, so == compares by code while Equals still
    /// compares references.
    /// </summary>
    [Serializable]
	public class Fabricante : IFabricante
	{
        public long Codigo { get; set; }
        public string Nome { get; set; }

        public string Fone { get; set; }

		//Sobrescrita de métodos
		public static bool operator ==(Fabricante obj1, object obj2)
		{

			// Returns false when the right side is null, even when obj1 is also null.
			if (!(obj2 is IFabricante))
			{
				return false;
			}

			IFabricante p = (IFabricante)obj2;

            // Throws NullReferenceException when obj1 is null.
            if (p.Codigo == obj1.Codigo)
			{
				return true;
			}


			return false;

		}

		public static bool operator !=(Fabricante obj1, object obj2)
		{
			return !(obj1 == obj2);
		}
	}
}
