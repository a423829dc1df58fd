/*
 * Provides get-or-create access to the shared headers. Each method looks the key up in
 * TabelaCabecalhoInformacaoDigital and calls the factory only on a miss, and the factory registers
 * what it builds. The first construction for a key therefore fixes that header's metadata, and
 * later calls with the same key return it unchanged, whatever their other arguments say.
 */
using BRIREVAN.Enumeradores;
using static BRIREVAN.Formatacao.DelagateFromatacao;
using BRIREVAN.InterfacesNegocio;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Enumeradores.DominioProblema;

namespace BRIREVAN.Utilidades
{
    public class GerenteCabecalhoInformacao
    {
        public static void Recarregar()
        {
            // Replaces the tables with empty ones, so later constructions build fresh headers.
            // Objects that already exist keep the headers they hold.
            TabelaCabecalhoInformacaoDigital.Recarregar();
        }
        internal static ICabecalhoInformacao ObtenhaCabecalhoCampo(string numero, string mnemonico, string descricao, EnumeradorFormato formato,
           string tamanho, string posini, string posfin, string decimais, EnumeradorObrigatoriedade entrada, EnumeradorObrigatoriedade saida,
           DelegateFormatador formatador, string registro)
        {
            ICabecalhoInformacao cabecalho;
            // The field key is the record and the mnemonic joined with nothing between them: for
            // example, record "C100" and mnemonic "REG" give the key "C100REG".
            cabecalho = TabelaCabecalhoInformacaoDigital.ObtenhaCabecalhoInformacao(registro + mnemonico, EnumeradorTipoInformacao.CampoDigital);
            if (cabecalho == null)
            {
                cabecalho = FabricaCabecalhoInformacaoDigital.CrieCabecalhoCampo(numero, mnemonico, descricao, formato, tamanho, posini, posfin, decimais, entrada, saida, formatador, registro);
            }
            return cabecalho;
        }
        internal static ICabecalhoInformacao ObtenhaCabecalhoRegistro(string mnemonico, string descricao, int nivel, EnumeradorMultiplicidade multiplicidade)
        {
            ICabecalhoInformacao cabecalho;
            // Records with the same mnemonic share one header, even if nivel or multiplicidade
            // differ on later calls.
            cabecalho = TabelaCabecalhoInformacaoDigital.ObtenhaCabecalhoInformacao(mnemonico, EnumeradorTipoInformacao.RegistoDigital);
            if (cabecalho == null)
            {
                cabecalho = FabricaCabecalhoInformacaoDigital.CrieCabecalhoRegistro(mnemonico, descricao, nivel, multiplicidade);
            }
            return cabecalho;
        }
        internal static ICabecalhoInformacao ObtenhaCabecalhoBloco(string mnemonico, string descricao, EnumeradorOrdenacao ordenacao)
        {
            ICabecalhoInformacao cabecalho;
            cabecalho = TabelaCabecalhoInformacaoDigital.ObtenhaCabecalhoInformacao(mnemonico, EnumeradorTipoInformacao.BlocoDigital);
            if (cabecalho == null)
            {
                cabecalho = FabricaCabecalhoInformacaoDigital.CrieCabecalhoBloco(mnemonico, descricao, ordenacao);
            }
            return cabecalho;
        }
        internal static ICabecalhoInformacao ObtenhaCabecalhoDocumento(string mnemonico, string descricao, EnumeradorTipoDocumento tipoDocumento)
        {
            ICabecalhoInformacao cabecalho;
            // Called from the Documento constructor, so two documents with one mnemonic share a
            // header, along with its Descricao and TipoDocumento.
            cabecalho = TabelaCabecalhoInformacaoDigital.ObtenhaCabecalhoInformacao(mnemonico, EnumeradorTipoInformacao.DocumentoDigital);
            if (cabecalho == null)
            {
                cabecalho = FabricaCabecalhoInformacaoDigital.CrieCabecalhoDocumento(mnemonico, descricao, tipoDocumento);
            }
            return cabecalho;
        }
    }
}
