/*
 * Holds a location point's code, description, size, location and Inativo text, with no behaviour.
 */
namespace GalraRex.DominioProblema.Papel
{
	public class PontoLocacao
	{
		public long Codigo { get; set; }
		public string Descricao { get; set; }
		public long Tamanho { get; set; }
		public string Localizacao { get; set; }
		public string Inativo { get; set; }
	}
}
