/*
 * Billing method search window. The base class supplies the filters by description or code and the
 * grid. Before each search the typed filter value is copied into a hidden field, and a controller
 * built with this window reads it by name. The controller also reads and writes the results
 * through ItensFormaFaturamento.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using JalreDex.CIH_WinForms;
using JalteTia.Apresentacao.Win.Controles;

namespace GalraRex.CIH_WinForms.Logistica
{
    /// <summary>
    /// Billing method search, by description or code. The controller reads the value from the
    /// field named txtCriterio, which takes the typed value before each search.
    /// </summary>
    public class PesquisaFormaFaturamento : PesquisaCadastroBase<IFormaFaturamentoGrade>, IPesquisaFormaFaturamento
    {
        private readonly IControladorPesquisaFormaFaturamento _controlador;
        /// <summary>
        /// A hidden field; it only carries the criterion to the controller and is never shown.
        /// </summary>
        private readonly SbTextEdit txtCriterio = new SbTextEdit { Name = "txtCriterio", Visible = false };

        public PesquisaFormaFaturamento()
            : base("Pesquisa de Formas de Faturamento", "Descricao", EFiltrosPesquisa.Descricao, EFiltrosPesquisa.Codigo)
        {
            // The field joins the window's controls before the controller is created with this
            // window.
            Controls.Add(txtCriterio);
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaFormaFaturamento(this);
        }

        public override void ExecutaConsulta()
        {
            // The copy has to come before the call, since the controller reads the criterion from
            // this field.
            txtCriterio.Text = ValorFiltro();
            _controlador.PesquiseFormaFaturamento();
        }

        public IList<IFormaFaturamentoGrade> ItensFormaFaturamento
        {
            // Null when the grid's data source is not an IList of IFormaFaturamentoGrade.
            get { return ObtenhaGrade().DataSource as IList<IFormaFaturamentoGrade>; }
            set { ObtenhaGrade().DataSource = value; }
        }

        /// <summary>
        /// A plain stored value: nothing in this window displays it.
        /// </summary>
        public string BarraStatus { get; set; }
    }
}
