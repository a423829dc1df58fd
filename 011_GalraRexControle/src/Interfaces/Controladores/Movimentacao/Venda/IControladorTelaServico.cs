/*
 * Declares a service screen controller built on the three presentation interfaces. Lookups return
 * grid rows by code or through search screens for services, billing forms, customers and sellers.
 * Two getters return the service note number and series as strings. One void command fills the
 * rate values of the taxation property.
 */
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.PrototipoCriador.Interfaces.Acoes;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda
{
    public interface IControladorTelaServico : IControladorAbstratoApresentacao, IOperacoesTela, IOperacoesBasicas
    {
        IActPesquisaProduto GetActPesquisaProduto();

        IServicoGrade ObtenhaItemGrid(string codigo);

        IClienteLegado PesquiseCliente(IPesquisaClienteLegado tela);

        IServicoGrade PesquisarServico(IPesquisaServico pesquisa);

        string GetNumeroNotaFiscalServico();

        string GetSerieNotaFiscalServico();

        IFormaFaturamentoGrade PesquisarFormaFaturamento(IPesquisaFormaFaturamento pesquisa);

        void PreenchaAliquotasPropriedadeTributacao();

        IVendedor PesquiseVendedor(IPesquisaVendedor pesquisa);
    }
}
