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

			// Two nulls are equal; a null and a non-null are not.
			if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
			{
				return ReferenceEquals(obj1, null) && ReferenceEquals(obj2, null);
			}

			if (!(obj2 is IFabricante))
			{
				return false;
			}

			IFabricante p = (IFabricante)obj2;

            // Both operands are non-null here.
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
