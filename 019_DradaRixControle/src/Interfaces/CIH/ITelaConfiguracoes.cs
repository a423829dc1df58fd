/*
 * Settings screen contract for NF-e environment and DANFE printing options. Each setting pairs a
 * write-only list of available choices with a read-write selected value. The screen is handed its
 * IControladorConfiguracoes through a write-only setter.
 */
using System.Collections.Generic;
using DradaRix.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.Configuracoes;

namespace DradaRix.Controle.Interfaces.CIH
{
    public interface ITelaConfiguracoes : ITela
    {
        IList<ETipoAmbienteNfe> TiposDeAmbienteDisponiveis { set; }
        IControladorConfiguracoes ControladorConfiguracoes { set; }
        ETipoAmbienteNfe TiposDeAmbienteSelecionado { get; set; }
        EPosicaoImpressaoCanhotoDanfe PosicaoDeImpressaoDoCanhotoSelecionado { get; set; }
        /// <summary>
        /// The selected font size is an int, while its available values are a List&lt;string&gt;,
        /// so the two sides use different types.
        /// </summary>
        int TamanhosDeFonteParaObsSelecionado { get; set; }
        ETipoDescricaoDescontoDanfe FormatoDeImpressaoDeDescontoSelecionado { get; set; }
        string FusoHorarioSelecionado { get; set; }
        IList<EPosicaoImpressaoCanhotoDanfe> PosicaoDeImpressaoDoCanhotoDisponiveis { set; }
        List<string> TamanhosDeFonteParaObsDisponiveis { set; }
        IList<ETipoDescricaoDescontoDanfe> FormatoDeImpressaoDeDescontoDisponiveis { set; }
        List<string> FusoHorariosDisponiveis { set; }

        void Apresentar();
    }
}
