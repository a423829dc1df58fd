/*
 * Lets a caller save lot information from an interoperability record, and exposes the automatic
 * posting and the interoperability record as read-write properties.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.DominioProblema;
namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    public interface IChamdorInterop
    {
        void SalveInformacoesLote(ILancamentoInteropabilidade dataInteropabilidade);
        ILancamentoAutomatico Lancamento { get; set; }
        ILancamentoInteropabilidade LancamentoIteropabilidade { get; set; }
    }
}
