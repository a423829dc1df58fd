using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.Controle.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;

namespace GalraRex.CIH_WinForms.Estoque.Relatorios
{
    /// <summary>
    /// Stock by salesperson over the given orders, filtered by the salesperson, brand and supplier
    /// (any may be null): one line per salesperson with pairs and total.
    /// </summary>
    public class RelatorioEstoquePorVendedor : RelatorioListagem
    {
        public RelatorioEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor, IList<IPedido> listaPedidos)
        {
            var dados = CriadorControladorRelatorios.CrieControladorEstoquePorVendedor()
                .ObterDadosRelatorioEstoquePorVendedor(vendedor, marca, fornecedor, listaPedidos);
            DataSource = new BindingSource { DataSource = dados };
            DefinaColunas("NomeVendedor", "Marcas.Count", "TotalPares", "Total");
        }
    }
}
