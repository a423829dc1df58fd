using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using GalraRex.CIH_WinForms.Relatorios;
using JalteTia.Persistencia;

namespace GalraRex.CIH_WinForms.Movimentacao.Venda.Relatorios
{
    /// <summary>
    /// Salesperson positivation summary: the filters the user chose (DadosFiltros), then one line
    /// per salesperson with positive visits and non-sales.
    /// </summary>
    public class RepSumarioPositivacaoVendedor : RelatorioListagem
    {
        public RepSumarioPositivacaoVendedor()
        {
            DisplayName = "Sumário de positivação de vendedores";
            GroupHeaderRelatorioAbstrato.Controls.Add(new XRSubreport { ReportSource = DadosFiltros });
            DefinaColunas("Funcionario.Nome", "TotalPositicacoes", "TotalNaoVenda", "MotivosNaoVendaClientes.Count");
        }

        public SubRelatorioDadosFiltragem DadosFiltros { get; } = new SubRelatorioDadosFiltragem();
    }

    /// <summary>
    /// The filters of a query, one line each: description and value.
    /// </summary>
    public class SubRelatorioDadosFiltragem : XtraReport
    {
        private readonly DetailBand _detalhe = new DetailBand();

        public SubRelatorioDadosFiltragem()
        {
            var descricao = new XRLabel();
            descricao.DataBindings.Add(new XRBinding("Text", null, "Descricao", "{0}:"));
            var valor = new XRLabel();
            valor.DataBindings.Add(new XRBinding("Text", null, "Valor"));
            _detalhe.Controls.AddRange(new XRControl[] { descricao, valor });
            Bands.Add(_detalhe);
        }

        public IList<ItemDadoFiltragem> DadoFiltragem
        {
            get => DataSource as IList<ItemDadoFiltragem>;
            set => DataSource = value;
        }
    }
}
