/*
 * Light product summary for grid listings: code, description, reference, supplier name and
 * inactive flag, with no behaviour.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.DominioProblema.Logistica
{
	[System.Serializable]
	public class ProdutoGradeSimples : IProdutoGradeSimples
	{
		public string Codigo { get; set; }

		public string Descricao { get; set; }

		public string Referencia { get; set; }

		public string NomeFornecedor { get; set; }

		public bool Inativo { get; set; }
	}
}
