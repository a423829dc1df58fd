/*
 * Static factories for the two no-sale reason interfaces, the plain one and the customer one. Each
 * delegates to the inherited Crie with no arguments and keeps no state.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.PrototipoCriador.Criadores.Metadados {
	public class CriadorConceitosVenda : CriadorAbstrato {
		#region Venda
		#region Movimentacao
		public static IMotivoNaoVenda CrieMotivoNaoVenda() {
			return Crie<IMotivoNaoVenda>();
		}
		public static IMotivoNaoVendaCliente CrieMotivoNaoVendaCliente() {
			return Crie<IMotivoNaoVendaCliente>();
		}
		#endregion Movimentacao
		#endregion Venda
	}
}
