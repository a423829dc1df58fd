/*
 * A form that shows a list of DTOProdutoNCM items in a grid and passes each user action to a
 * controller built around the form. The controller reaches the grid through DadosGrade,
 * ObtenhaItensSelecionados and AtualizaGrade, while the form's handlers send it the current row,
 * the chosen code and the save and clear requests.
 */
using DevExpress.XtraGrid.Columns;
using GalraRex.Controle.Controladores.Logistica;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.Controle.Interfaces.dto;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Logistica.Utilitarios
{
    public partial class ValidadorCorretorNCM : FormBaseWin, IValidadorCorretorNCM, ITela
    {
        private readonly IControladorValidadorCorretorNCM _controlador;
        public ValidadorCorretorNCM()
        {
            // The grid and binding source must exist before the controller is created and starts
            // initializing.
            InitializeComponent();
            _controlador = new ControladorValidadorCorretorNCM(this);
            _controlador.InicializarComponentesCodificacaoFiscal();
        }

        public IList<DTOProdutoNCM> DadosGrade
        {
            get
            {
                // Yields null when the source is not an IList<DTOProdutoNCM>.
                return dTOPrdutoNCMBindingSource.DataSource as IList<DTOProdutoNCM>;
            }

            set
            {
                dTOPrdutoNCMBindingSource.DataSource = value;
                // Refreshing redraws the rows and the red highlight on short fiscal codes.
                AtualizaGrade();
            }
        }

        public IList<DTOProdutoNCM> ObtenhaItensSelecionados()
        {
            IList<DTOProdutoNCM> itensSelecionados = new List<DTOProdutoNCM>();
            foreach (var index in gridView1.GetSelectedRows())
            {
                itensSelecionados.Add(gridView1.GetRow(index) as DTOProdutoNCM);
            }

            return itensSelecionados;
        }

        public void AtualizaGrade()
        {
            gridView1.RefreshData();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            _controlador.SalvarAlteracoes();
        }
        private void dTOPrdutoNCMBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Current is null when the list is empty, and that null is forwarded.
            _controlador.AtribuirItemSelecionado(dTOPrdutoNCMBindingSource.Current as DTOProdutoNCM);
        }
        private void btnAtualizaGrid_Click(object sender, EventArgs eventArgs)
        {
            if (_controlador.ValidarNcmSelecionado(sscNcm.Codigo))
            {
                _controlador.AtulizarNCMProduto(sscNcm.Codigo);
            }
        }

        private void btnLimparGrid_Click(object sender, EventArgs e)
        {
            _controlador.LimparGridNCM();
        }
    }
}
