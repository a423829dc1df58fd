/*
 * Service search window, which is also exposed as an ITela. The base class supplies the filters by
 * description or code and the grid. Before each search the typed filter value is copied into a
 * hidden field that a controller built with this window reads by name. That controller reads and
 * sets the results through ItensServico.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.CIH_WinForms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;

namespace GalraRex.CIH_WinForms.Logistica
{
    /// <summary>
    /// Service search, by description or code. The controller reads the value from the field
    /// named txtCriterio, which takes the typed value before each search.
    /// </summary>
    public class PesquisaServico : PesquisaCadastroBase<IServicoGrade>, IPesquisaServico, ITela
    {
        private readonly IControladorPesquisaServico _controlador;
        /// <summary>
        /// A hidden field; it only carries the criterion to the controller and is never shown.
        /// </summary>
        private readonly SbTextEdit txtCriterio = new SbTextEdit { Name = "txtCriterio", Visible = false };

        public PesquisaServico()
            : base("Pesquisa de Serviços", "Descricao", EFiltrosPesquisa.Descricao, EFiltrosPesquisa.Codigo)
        {
            // The field joins the window's controls before the controller is created with this
            // window.
            Controls.Add(txtCriterio);
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaServico(this);
        }

        public override void ExecutaConsulta()
        {
            // The copy has to come before the call, since the controller reads the criterion from
            // this field.
            txtCriterio.Text = ValorFiltro();
            _controlador.PesquiseServico();
        }

        public IList<IServicoGrade> ItensServico
        {
            // Null when the grid's data source is not an IList of IServicoGrade.
            get { return ObtenhaGrade().DataSource as IList<IServicoGrade>; }
            set { ObtenhaGrade().DataSource = value; }
        }

        /// <summary>
        /// A plain stored value: nothing in this window displays it.
        /// </summary>
        public string BarraStatus { get; set; }
    }
}
