/*
 * Sale variant of IMovimentacao holding the note, coupon, RPS and service-note numbers. The
 * company, customer and seller names are get-only and cannot be assigned here.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IVenda : IMovimentacao
    {
        long NumeroNota { get; set; }
        string SerieNota { get; set; }
        long NumeroCupom { get; set; }
        string SerieCupom { get; set; }
        string NomeEmpresa { get; }
        string NomeCliente { get; }
        string NomeVendedor { get; }
        long NumeracaoRps { get; set; }
        long NumeroNotaServico { get; set; }
    }
}
