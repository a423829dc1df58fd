/*
 * A single static factory that gets an IMarca from the inherited Crie without arguments.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Ecommerce
{
    public class CriadorConceitosEcommerce: CriadorAbstrato
    {
        public static IMarca CrieMarca() {
			return Crie<IMarca>();
		}
    }
}
