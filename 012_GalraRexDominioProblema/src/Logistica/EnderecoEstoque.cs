/*
 * Stock location with a code, a description, its own location code string, and flags allowing
 * entry, exit and other movements.
 */
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.DominioProblema.Logistica
{
	public class EnderecoEstoque : IEnderecoEstoque
	{
		public long Codigo { get; set; }

		public string Descricao { get; set; }

		public bool PermitirEntrada { get; set; }

		public bool PermitirSaida { get; set; }

		public bool PermitirOutras { get; set; }

		public string CodigoEnderecoEstoque { get; set; }

		public override string ToString()
		{
			// Joins with a bare hyphen and no spaces, so Codigo 3 with Descricao "A1" gives
			// "3-A1".
			return this.Codigo.ToString() + "-" + this.Descricao;
		}
	}
}
