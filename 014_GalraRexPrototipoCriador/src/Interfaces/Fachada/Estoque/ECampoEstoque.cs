namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque
{
	/// <summary>
	/// Explicit values keep stored or transmitted numbers stable if members are reordered.
	/// </summary>
	public enum ECampoEstoque
	{
		Quantidade = 0,
		Producao = 1,
		Transito = 2,
		ExcessoFalta = 3,
		Reservada = 4,
		// The same fields under the names MapeadorEstoque reads; Geral is the general stock
		// quantity.
		QuantidadeEmTransito = Transito,
		QuantidadeExcessoFalta = ExcessoFalta,
		QuantidadeReservada = Reservada,
		Geral = Quantidade
	}
}
