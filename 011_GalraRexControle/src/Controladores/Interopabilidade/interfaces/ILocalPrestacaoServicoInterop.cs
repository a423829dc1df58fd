/*
 * Declares the address returned by IMovimentacaoNfseInterop.LocalPrestacaoServico as eight
 * read-write string properties. SerEndCep and SerEndNumero are strings too, so implementers and
 * callers do any format checks.
 */
namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    public interface ILocalPrestacaoServicoInterop
    {
        #region PROPRIEDADES

        string SerEndBairro { get; set; }

        string SerEndCep { get; set; }

        string SerEndcMun { get; set; }

        string SerEndComplemento { get; set; }

        string SerEndLgr { get; set; }

        string SerEndNumero { get; set; }

        string SerEndSiglaUf { get; set; }

        string SerEndTpLgr { get; set; }

        #endregion PROPRIEDADES
    }
}
