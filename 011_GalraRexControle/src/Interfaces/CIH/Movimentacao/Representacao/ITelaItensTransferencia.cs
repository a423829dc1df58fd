/*
 * Screen listing transferred items for reversal: the caller fills it from one DTOTransferencia
 * with PreencheListaItensEstorno and shows it with Apresentar.
 */
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface ITelaItensTransferencia
    {
        void PreencheListaItensEstorno(DTOTransferencia pedidoTransferencia);
        void Apresentar();
    }
}
