/*
 * User with a numeric code and a name. Equals and GetHashCode depend only on Codigo, so two
 * instances with the same code are equal whatever their names, and a set keeps one of them. Valor
 * gives the code as text, and Descricao gives the name.
 */
using System;

using JalteTia.Enumeradores;

namespace ForcaDeVendas.DominioProblema.Entidades
{
	[Serializable]
	public class Usuario
	{
		public long Codigo { get; set; }
		public string Nome { get; set; }

		public override Boolean Equals(object obj)
		{
			return (obj is Usuario) && (obj as Usuario).Codigo.Equals(Codigo);
		}

		public override int GetHashCode()
		{
			return this.Codigo.GetHashCode();
		}

        public string Valor
        {
            get { return Codigo.ToString(); }
        }

        public string Descricao
        {
            get { return Nome; }
        }
	}
}
