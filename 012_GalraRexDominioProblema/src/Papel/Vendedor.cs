/*
 * Models a seller by code and name, with identity on Codigo alone: Equals accepts any IVendedor
 * with the same code, GetHashCode uses the code, and the operators defer to Equals.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Papel
{
    [Serializable]
	public class Vendedor : IVendedor
	{
        private long _codigo;

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        private string _nome;

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public override string ToString()
        {
            // Only the name is shown, so two different sellers can print alike.
            return Nome;
        }

		public override int GetHashCode()
		{
            return Codigo.GetHashCode();
		}

		/// <summary>
		/// Two nulls are equal; a null seller never equals a non-null object.
		/// </summary>
		public static bool operator ==(Vendedor vendedor, object obj) { return ReferenceEquals(vendedor, null) ? ReferenceEquals(obj, null) : vendedor.Equals(obj); }

		public static bool operator !=(Vendedor vendedor, object obj) { return !(vendedor == obj); }

		public override bool Equals(object obj)
		{
			bool ehIgual = false;
			if (obj is IVendedor)
			{
				ehIgual = (obj as IVendedor).Codigo.Equals(this.Codigo);
			}
			return ehIgual;
		}
	}
}
