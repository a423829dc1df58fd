/*
 * Static entry points for the patient-attribute interfaces: each method passes its interface type
 * to the inherited generic Crie and returns what it gives back, so callers never name a concrete
 * class.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.Criadores.DominioProblema
{
	public class CriadorAtributosPaciente : CriadorAbstrato
	{
		public static IAtributoPaciente CrieAtributoPaciente()
		{
			return Crie<IAtributoPaciente>();
		}

		public static ICategoriaAtributos CrieCategoriaAtributo()
		{
			return Crie<ICategoriaAtributos>();
		}

		public static IAtributo CrieAtributo()
		{
			return Crie<IAtributo>();
		}

		public static IValorAtributo CrieValorAtributo()
		{
			return Crie<IValorAtributo>();
		}
	}
}
