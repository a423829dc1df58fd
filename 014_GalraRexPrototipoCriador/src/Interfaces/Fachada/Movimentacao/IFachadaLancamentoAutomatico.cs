/*
 * Saves a whole list of automatic postings in one call, returning nothing.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    using System.Collections.Generic;
    using DominioProblema.Movimentacao;

    public interface IFachadaLancamentoAutomatico
    {
        void SalvarLancamentoAutomatico(IList<ILancamentoAutomatico> listaLancamentoAutomaticos); 
    }
}
