/*
 * Declares a check for whether a given installment of an asset movement already has an
 * appropriation, and an insert for appropriations.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorApropriacaoBem
    {

        bool ExisteParcelaApropriadaDoBem(int parcela, IMovimentacaoBemImobilizado movimentacao);
        void Insira(IApropriacaoBemImobilizado apropriacaoBemImobilizado);
    }
}
