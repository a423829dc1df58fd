/*
 * Reads service orders by sequence number in four variants: plain, separation, product reversal
 * and product change. Each variant uses its own MapeadorOrdemServico method on a mapper created
 * for that call. The class has no state and no base class, and returns the mapper's OrdemServico
 * as it comes.
 */
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaOrdemServico
    {

        public OrdemServico ObterOrdemServico(long sequencia)
        {
            MapeadorOrdemServico mapeador = new MapeadorOrdemServico();

            return mapeador.ObterOrdemServico(sequencia);
        }

        public OrdemServico ObterOrdemServicoSeparacao(long sequencia)
        {
            MapeadorOrdemServico mapeador = new MapeadorOrdemServico();

            return mapeador.ObterOrdemServicoSeparacao(sequencia);
        }


        public OrdemServico ObterEstornoProduto(long sequencia)
        {
            MapeadorOrdemServico mapeador = new MapeadorOrdemServico();

            return mapeador.ObterEstornoProduto(sequencia);
        }

        public OrdemServico ObterAlteracaoProduto(long sequencia)
        {
            MapeadorOrdemServico mapeador = new MapeadorOrdemServico();

            return mapeador.ObterAlteracaoProduto(sequencia);
        }

    }
}
