/*
 * Returns an IFachadaBorderoCobranca from one static method that forwards that interface type to
 * the inherited generic Crie.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro.Relatorios;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada.Relatorios
{
    public class CriadorFachadaBorderoCobranca : CriadorAbstrato
    {
        public static IFachadaBorderoCobranca CrieFachadaBorderoCobranca()
		{
			return Crie<IFachadaBorderoCobranca>();
		}
    }
}
