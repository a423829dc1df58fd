/*
 * Controller for the RT acceptance or cancellation term: it validates, loads companies, searches
 * RTs and issues the term.
 */
using JalreDex.Controle.Interfaces.CIH;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorFrmTermoAceiteCancelamentoResponsavelTecnico
    {
        /// <summary>
        /// Returns whether the term data is valid, so callers can check it before
        /// ApresentarTermoAceiteCancelamento.
        /// </summary>
        bool ValidaDadosEmissaoTermo();
        void ApresentarTermoAceiteCancelamento();
        void CarregueEmpresas();
        void BuscaRT(IPesquisaResponsavelTecnico formPesquisa);
        void DefinirEmpresa(string strCodigo);
    }
}
