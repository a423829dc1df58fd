/*
 * Static factories for the IMetadadoBemImobilizado, IMetadadosProduto and IMetadadoCentroCusto
 * interfaces. Each call passes no arguments and leaves the choice of concrete type to the
 * inherited Crie.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Metadados;

namespace GalraRex.PrototipoCriador.Criadores.Metadados {

	public class CriadorMetadados : CriadorAbstrato {
		public static IMetadadoBemImobilizado CrieMetadadoBemImobilizado() {
			return Crie<IMetadadoBemImobilizado>();
		}
		
		public static IMetadadosProduto CrieMetadadoProduto() {
			return Crie<IMetadadosProduto>();
		}
		public static IMetadadoCentroCusto CrieMetadadoCentroCusto() {
			return Crie<IMetadadoCentroCusto>();
		}
	}
}
