/*
 * Picks an NF-e adapter by emission platform: Local gives NFeLocal and every other value gives
 * NFeNuvem, so the result is never null. The instance method routes the static choice through
 * IFabricaNFe.
 */
using nfe.Adapter.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Enumeradores;

namespace nfe.Adapter.Criadores
{
    public interface IFabricaNFe
    {
        INFeAdapter CrieEmissorInterop(TipoPlataformaEmissao tipo);
    }

    public class FabricaNFe : IFabricaNFe
    {
        public INFeAdapter CrieEmissorInterop(TipoPlataformaEmissao tipo)
        {
            return CrieEmissor(tipo);
        }

        public static INFeAdapter CrieEmissor(TipoPlataformaEmissao tipo)
        {
            return tipo == TipoPlataformaEmissao.Local ? new NFeLocal() : (INFeAdapter) new NFeNuvem();
        }
    }
}
