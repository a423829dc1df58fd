/*
 * Groups the layout options for printing a DANFE, the printed form of an NF-e. Three of them are
 * enumerations; the rest are free strings, a font size and a flag for CFOP totals.
 */
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.Configuracoes;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfigDanfe
    {
        EPosicaoImpressaoCanhotoDanfe PosicaoImpressaoCanhoto { get; set; }
        string DiretorioLogo { get; set; }
        ETipoDescricaoDescontoDanfe TipoDescricaoDesconto { get; set; }
        string FormatoItemQtd { get; set; }
        string FormatoItemUnt { get; set; }
        int TamanhoFonteObservacao { get; set; }
        EOrientacaoPapelDanfe OrientacaoPapel { get; set; }
        bool TotalizarCfop { get; set; }
    }
}
