/*
 * One supplier row of a collection summary: name, phone, email, order count, and box, pair and
 * purchase totals. ColetaResumoFornecedor adds these fields across rows.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;

namespace GalraRex.DominioProblema.Papel.Relatorios
{
	public class ResumoFornecedor : IResumoFornecedor
	{
		public string Fornecedor { get; set; }

		public string Fone { get; set; }

		public long QuantidadePedidos { get; set; }

		public decimal QuantidadeCaixas { get; set; }

		public decimal QuantidadePares { get; set; }

		public decimal TotalCompra { get; set; }

		public string Email { get; set; }
	}
}
