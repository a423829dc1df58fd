/*
 * Stock position report by grade. A caller sets the header and filter texts, adds grades and
 * products one at a time, sets NumeroMaximoDeTamanhos, can hide prices, and calls ExibeRelatorio.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;

namespace GalraRex.Controle.Interfaces.CIH.Estoque.Relatorios
{
    public interface IRelatorioPosicaoEstoqueGrade
    {
        void AddGrade(IGradeRelatorio grade);

        void AddProduto(IProdutoGradeRelatorio produtoGrade);

        int NumeroMaximoDeTamanhos { get; set; }

        void NaoMostrarPreco();

        string NomeEmpresa { get; set; }

        string CidadeEmpresa { get; set; }

        string FiltroEstoque { get; set; }

        string FiltroSelecao { get; set; }

        string FiltroFornecedor { get; set; }

        string FiltroFabricante { get; set; }

        string FiltroPreco { get; set; }

        void ExibeRelatorio();
    }
}
