/*
 * Declares result reports: a balancete from an IDTOParametrosRelatorioBalancete, a password log
 * filtered by string dates, history text and user, and an accounting movement report from an
 * IDTOFiltroMovimencoesContabeis.
 */
using GalraRex.DominioProblema.DTO;
using GalraRex.DominioProblema.Relatorios.Balancete;
namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    public interface IControladorRelatoriosResultado
    {
        void ImpressaoRelatorioBalancete(IDTOParametrosRelatorioBalancete dtoParametrosRelatorio);
        void ImpressaoLogSenhas(string dataInicial, string dataFinal, string complementoHistorico, string codigoUsuario, bool agrupamentoGeral);
        void ImpressaoRelatorioMovimentoContabil(IDTOFiltroMovimencoesContabeis dtoFiltros);
    }
}
