/*
 * Declares a screen contract, extending ITela, that exposes services keyed by string, the selected
 * client and billing-form codes as long values, a factory for a nota fiscal search screen, and
 * separate calls to clear the autocompletes and the services grid.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Venda 
{
    public interface ITelaServico : ITela 
    {
        IDictionary<string, IServicoGrade> Servicos { get; }
        long CodigoClienteSelecionado { get; }
        long CodigoFormaFaturamentoSelecionado { get; }
        IPesquisaNotaFiscal ObtenhaTelaPesquisaNotaFiscal();
        void LimparAutoCompletes();
        void LimparGridServicos();
    }
}
