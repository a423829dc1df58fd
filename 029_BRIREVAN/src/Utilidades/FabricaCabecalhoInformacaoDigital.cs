/*
 * Builds the header objects for documents, blocks, records and fields, and registers each one in
 * the shared header table. Field headers arrive with their numbers as strings and are converted
 * here. GerenteCabecalhoInformacao calls these methods only after its lookup in the table has
 * missed.
 */
using BRIREVAN.InterfacesNegocio;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Enumeradores.DominioProblema;
using BRIREVAN.Negocio.CabecalhoInformacao;
using static BRIREVAN.Formatacao.DelagateFromatacao;
using BRIREVAN.Enumeradores;

namespace BRIREVAN.Utilidades
{
    public class FabricaCabecalhoInformacaoDigital
    {
        internal static ICabecalhoCampo CrieCabecalhoCampo(string numero, string mnemonico, string descricao, EnumeradorFormato formato,
            string tamanho, string posini, string posfin, string decimais, EnumeradorObrigatoriedade entrada, EnumeradorObrigatoriedade saida, 
            DelegateFormatador formatador, string registro)
        {
            int num;
            ICabecalhoCampo cabCampoDigital = new CabecalhoCampo();
            // Number, initial position and final position use int.Parse, so a null or non-numeric
            // string throws instead of falling back to a default.
            cabCampoDigital.Numero = int.Parse(numero);
            cabCampoDigital.Mnemonico = mnemonico;
            cabCampoDigital.Descricao = descricao;            
            cabCampoDigital.Formato = formato;
            // The size defaults to int.MaxValue when it does not parse: for example, an empty
            // tamanho gives int.MaxValue, and "8" gives 8.
            cabCampoDigital.Tamanho = int.TryParse(tamanho, out num) ? num : int.MaxValue;
            cabCampoDigital.PosicaoInicial = int.Parse(posini);
            cabCampoDigital.PosicaoFinal = int.Parse(posfin);
            // The decimal places default to -1 when they do not parse: for example, "2" gives 2,
            // and an empty string gives -1. The variable num is reused from the size parse.
            cabCampoDigital.CasasDecimais = int.TryParse(decimais, out num) ? num : -1;
            cabCampoDigital.Entrada = entrada;
            cabCampoDigital.Saida = saida;
            cabCampoDigital.Formatador = formatador;
            // The field is registered under its record's mnemonic joined with its own, the key
            // GerenteCabecalhoInformacao looks up. AdicionePar replaces any earlier entry with the
            // same key.
            TabelaCabecalhoInformacaoDigital.AdicionePar(registro + mnemonico, cabCampoDigital, EnumeradorTipoInformacao.CampoDigital);
            return cabCampoDigital;
        }


        internal static ICabecalhoRegistro CrieCabecalhoRegistro(string mnemonico, string descricao, int nivel, EnumeradorMultiplicidade multiplicidade)
        {
            ICabecalhoRegistro cabRegistroDigital = new CabecalhoRegistro();
            cabRegistroDigital.Mnemonico = mnemonico;
            cabRegistroDigital.Descricao = descricao;
            cabRegistroDigital.Nivel = nivel;
            cabRegistroDigital.Multiplicidade = multiplicidade;
            // Records are keyed by their mnemonic alone, within the record dictionary.
            TabelaCabecalhoInformacaoDigital.AdicionePar(mnemonico, cabRegistroDigital, EnumeradorTipoInformacao.RegistoDigital);
            return cabRegistroDigital;
        }

        internal static ICabecalhoBloco CrieCabecalhoBloco(string mnemonico, string descricao, EnumeradorOrdenacao ordenacao)
        {
            ICabecalhoBloco cabBlocoDigital = new CabecalhoBloco();
            cabBlocoDigital.Mnemonico = mnemonico;
            cabBlocoDigital.Descricao = descricao;
            cabBlocoDigital.Ordem = ordenacao;
            // Block mnemonics live in their own dictionary, so a block and a record can share a
            // mnemonic without clashing.
            TabelaCabecalhoInformacaoDigital.AdicionePar(mnemonico, cabBlocoDigital, EnumeradorTipoInformacao.BlocoDigital);
            return cabBlocoDigital;
        }

        internal static ICabecalhoDocumento CrieCabecalhoDocumento(string mnemonico, string descricao, EnumeradorTipoDocumento tipoDocumento)
        {
            ICabecalhoDocumento cabDocumentoDigital = new CabecalhoDocumento();
            cabDocumentoDigital.Mnemonico = mnemonico;
            cabDocumentoDigital.Descricao = descricao;
            cabDocumentoDigital.TipoDocumento = tipoDocumento;
            TabelaCabecalhoInformacaoDigital.AdicionePar(mnemonico, cabDocumentoDigital, EnumeradorTipoInformacao.DocumentoDigital);
            // The returned header is the same instance that is now stored in the table.
            return cabDocumentoDigital;
        }
    }
}
