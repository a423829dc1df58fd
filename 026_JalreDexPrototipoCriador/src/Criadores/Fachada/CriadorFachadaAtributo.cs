/*
 * Static shortcuts that obtain the attribute façades; each method forwards its interface type to
 * the inherited generic Crie and returns that result.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
	public class CriadorFachadaAtributo : CriadorAbstrato
	{
		public static IFachadaCategoriaAtributos CrieFachadaCategoriaAtributos()
		{
			return Crie<IFachadaCategoriaAtributos>();
		}

        public static IFachadaAtributo CrieFachadaAtributos()
        {
            return Crie<IFachadaAtributo>();
        }
	}
}
