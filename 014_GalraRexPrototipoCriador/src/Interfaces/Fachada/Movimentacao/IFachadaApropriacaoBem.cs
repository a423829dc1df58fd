/*
 * Contract for fixed-asset appropriation: check whether an installment number is already
 * appropriated for a movement, and insert an appropriation.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

    public interface IFachadaApropriacaoBem
    {
        bool ExisteParcelaApropriadaDoBem(int parcela, IMovimentacaoBemImobilizado movimentacao);
        void Insira(IApropriacaoBemImobilizado apropriacaoBemImobilizado);
    }
}
