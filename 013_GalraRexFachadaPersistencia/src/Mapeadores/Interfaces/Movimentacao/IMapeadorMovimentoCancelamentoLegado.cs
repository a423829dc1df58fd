/*
 * Declares one call that cancels a service note by its sequence, given whether the sale happened
 * today.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;


namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorMovimentoCancelamentoLegado
    {
        void CancelarNotaServico(long sequencia, bool vendaOcorreuHoje);
    }
}
