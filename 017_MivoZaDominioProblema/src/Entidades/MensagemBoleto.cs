/*
 * Holds a message printed on a slip, with the slip it belongs to, a free or typed reference and a
 * value. ReferenciaMensagem pairs a reference type with a display label chosen in its constructor,
 * and its ToString returns that label.
 */
namespace MivoZa.DominioProblema.Entidades
{
    public class MensagemBoleto
    {
        public long Codigo { get; set; }
        public long CodigoBoleto { get; set; }
        public string Mensagem { get; set; }
        public string ReferenciaLivre { get; set; }
        public ReferenciaMensagem Referencia { get; set; }
        public double Valor { get; set; }
    }

    public class ReferenciaMensagem
    {
        public string Descricao { get; set; }
        public ETipoReferencia Tipo { get; set; }

        public ReferenciaMensagem(ETipoReferencia tipo)
        {
            Tipo = tipo;

            // Aliases share values with the named members and so get their labels.
            // NomeClienteBoleto has no case, which leaves Descricao null, so ToString then returns
            // null.
            switch (tipo)
            {
                case ETipoReferencia.MesAno:
                    Descricao = "Mês/Ano";
                    break;
                case ETipoReferencia.Nota:
                    Descricao = "Nº Nota";
                    break;
                case ETipoReferencia.PontoLocacao:
                    Descricao = "Ponto de Locação";
                    break;
            }
        }

        public override string ToString()
        {
            return Descricao;
        }
    }
    public enum ETipoReferencia
    {
        MesAno = 0,
        Nota = 1,
        PontoLocacao = 2,
        // The same references under the names the slip process uses; the customer name is its own.
        VencimentoAnoMesBoleto = MesAno,
        NotaFiscalEntradaPoraVenda = Nota,
        NomeClienteBoleto = 3
    } 
}
