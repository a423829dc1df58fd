/*
 * Declares the order billing screen controller. It searches orders through an IPesquisaPedido
 * screen, searches a nota fiscal with or without a given search screen, recalculates totals,
 * bills, prepares the next order, and loads titles as dtoTituloFaturamento. Titles can be
 * associated all at once or by selection, and one IConta can be removed through DesassociatTitulo.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.Controle.Interfaces.Controladores.Financeiro 
{
    public interface IControladorTelaFaturamentoPedido 
    {
        void PrepararProximoPedido();
        void PesquisaPedidos(IPesquisaPedido telaPesquisa);
        void PesquisarNotaFiscal();
        void PesquisarNotaFiscal(IPesquisaNotaFiscal pesquisa);
        void AtualizarTotais();
        void Faturar();
        IList<dtoTituloFaturamento> CarregarTitulos();
        void AssociarTodosTitulos();
        void AssociarTitulosSelecionados();
        void DesassociatTitulo(IConta conta);
    }
}
