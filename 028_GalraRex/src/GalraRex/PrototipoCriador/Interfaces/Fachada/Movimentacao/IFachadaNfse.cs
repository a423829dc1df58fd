/*
 * Remote NFS-e facade. Persisting an IMovimentacaoNfse returns a long, and later calls alter the
 * movement or its status. ObterNfSe returns an INFSe for a given movement.
 * ObterPrestadorPreenchido takes a string, as CodigoPrestador is.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    [ObjetoRemoto]
    public interface IFachadaNfse : IObjetoRemoto
    {
        long PersistirMovimentacaoNfse(IMovimentacaoNfse movimentacao);
        bool AlterarMovimentacaoNfse(IMovimentacaoNfse movimentacao);
        /// <summary>
        /// Both arguments are long, while IMovimentacaoNfse.Status is an int; an int value widens
        /// implicitly when passed.
        /// </summary>
        bool AlterarStatusNfse(long movimentacao, long status);
        INFSe ObterNfSe(IMovimentacaoNfse movimentacao);
        IPrestador ObterPrestadorPreenchido(string codigoPrestador);
    }
}
