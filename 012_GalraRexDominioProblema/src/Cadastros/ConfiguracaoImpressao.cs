/*
 * Holds print settings: the printer name, whether to print directly, left and right margins, paper
 * width, item font size and two flags for formatting fractional values.
 */
namespace GalraRex.DominioProblema.Cadastros
{
    public class ConfiguracaoImpressao

    {
        public long Codigo { get; set; }
        public string Impressora { get; set; }
        public bool ImprimirDireto { get; set; }
        public double MargemEsquerda { get; set; }
        public double MargemDireita { get; set; }
        public double LarguraPapel { get; set; }
        public double TamanhoFonteItens { get; set; }
        public bool FormatarFracionados { get; set; }
        public bool UtilizarFormatoFracionadoPadrao { get; set; }
    }
}
