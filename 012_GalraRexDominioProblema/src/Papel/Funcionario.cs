/*
 * Models an employee by code, name and role, with value equality over all three fields.
 * Equals(object), the typed Equals, GetHashCode and the == and != operators all route to the same
 * field comparison, so equal objects share a hash.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Papel
{
    [Serializable]
	public class Funcionario : IFuncionario
	{
        public long Codigo {get;set;}
        public string Nome {get;set;}
        public string Cargo {get;set;}

		public override string ToString()
		{
			return Codigo + " - " + Nome;
		}

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (ReferenceEquals(this, obj)) return true;

            // The exact type is required, so a subclass with equal fields is rejected.
            if (obj.GetType() != typeof(Funcionario)) return false;

            return Equals((Funcionario)obj);
        }

        public static bool operator ==(Funcionario obj1, object obj2)
        {
            // Right side null or of another type gives false, unless obj1 is also null.
            if (!(obj2 is Funcionario))
            {
                return ReferenceEquals(obj1, obj2);
            }

            Funcionario p = (Funcionario)obj2;

            // obj1 is typed Funcionario, so this calls the typed Equals, which gives false for a
            // null obj1.
            if (p.Equals(obj1))
            {
                return true;
            }


            return false;
        }

        public static bool operator !=(Funcionario obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        public bool Equals(Funcionario other)
        {
            if (ReferenceEquals(other, null)) return false;

            if (ReferenceEquals(this, other)) return true;

            // Static object.Equals handles null names and roles, so two nulls match.
            return other.Codigo == Codigo && Equals(other.Nome, Nome) && Equals(other.Cargo, Cargo);
        }

        public override int GetHashCode()
        {
            int result = Codigo.GetHashCode();
            // Fields fold in with multiplier 397: code 1 with null name and role gives 1, then
            // 397, then 157609.
            result = (result * 397) ^ (Nome != null ? Nome.GetHashCode() : 0);
            result = (result * 397) ^ (Cargo != null ? Cargo.GetHashCode() : 0);
            return result;
        }
	}
}
