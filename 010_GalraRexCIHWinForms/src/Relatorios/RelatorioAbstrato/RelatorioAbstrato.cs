/*
 * Base DevExpress report that other reports build on. It has a page header band carrying a
 * standard header subreport, a group header band carrying a subreport that lists the search
 * filters, and a hidden detail band. The criteria constructor swaps in a criteria subreport drawn
 * from the given filters. The parameterless one keeps the designer's instance, which was built
 * with null criteria and so has no table.
 */
using System;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Collections.Generic;

using DevExpress.XtraPrinting;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using GalraRex.CIH_WinForms.Relatorios.SubRelatorios;

namespace GalraRex.CIH_WinForms.Relatorios.RelatorioAbstrato
{
    public class RelatorioAbstrato : DevExpress.XtraReports.UI.XtraReport
    {
        private XRSubreport relCriterios;
        private XRSubreport relCabecalho;
        private CriteriosDoRelatorioRetrato criteriosDoRelatorioRetrato1;
        private CabecalhoPadraoRetrato cabecalhoPadraoRetrato1;

        /// <summary>
        /// The bands are public so code outside this class can add controls to them.
        /// </summary>
        public DetailBand DetailRelatorioAbstrato;
        public PageHeaderBand PageHeaderRelatorioAbstrato;
        public GroupHeaderBand GroupHeaderRelatorioAbstrato;

        #region Construtores
        public RelatorioAbstrato()
        {
            InitializeComponent();
        }

        public RelatorioAbstrato(IDictionary<EFiltrosPesquisa, ValoresPesquisa> criterios)
        {
            InitializeComponent();
            InicializaCabecalho();
            // Must run after InitializeComponent, which is where relCriterios is created.
            InicializaRelatorioFiltros(criterios);
        }
        #endregion

        #region Metodos Privados
        private void InicializaCabecalho()
        {
        }

        private void InicializaRelatorioFiltros(IDictionary<EFiltrosPesquisa, ValoresPesquisa> criterios)
        {
            CriteriosDoRelatorioRetrato crit = new CriteriosDoRelatorioRetrato(criterios);
            // Replaces the designer-created source, whose constructor received null and so drew
            // only the title and the line.
            relCriterios.ReportSource = crit;
        }
        #endregion

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DetailRelatorioAbstrato = new DevExpress.XtraReports.UI.DetailBand();
            this.PageHeaderRelatorioAbstrato = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.relCabecalho = new DevExpress.XtraReports.UI.XRSubreport();
            this.cabecalhoPadraoRetrato1 = new CabecalhoPadraoRetrato();
            this.GroupHeaderRelatorioAbstrato = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.relCriterios = new DevExpress.XtraReports.UI.XRSubreport();
            this.criteriosDoRelatorioRetrato1 = new CriteriosDoRelatorioRetrato();
            ((System.ComponentModel.ISupportInitialize)(this.cabecalhoPadraoRetrato1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.criteriosDoRelatorioRetrato1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // DetailRelatorioAbstrato
            // 
            this.DetailRelatorioAbstrato.Height = 18;
            this.DetailRelatorioAbstrato.Name = "DetailRelatorioAbstrato";
            this.DetailRelatorioAbstrato.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DetailRelatorioAbstrato.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.DetailRelatorioAbstrato.Visible = false;
            // 
            // PageHeaderRelatorioAbstrato
            // 
            this.PageHeaderRelatorioAbstrato.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.relCabecalho});
            this.PageHeaderRelatorioAbstrato.Height = 33;
            this.PageHeaderRelatorioAbstrato.Name = "PageHeaderRelatorioAbstrato";
            this.PageHeaderRelatorioAbstrato.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeaderRelatorioAbstrato.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // relCabecalho
            // 
            this.relCabecalho.Location = new System.Drawing.Point(0, 0);
            this.relCabecalho.Name = "relCabecalho";
            this.relCabecalho.ReportSource = this.cabecalhoPadraoRetrato1;
            this.relCabecalho.Size = new System.Drawing.Size(783, 33);
            // 
            // GroupHeaderRelatorioAbstrato
            // 
            this.GroupHeaderRelatorioAbstrato.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.relCriterios});
            this.GroupHeaderRelatorioAbstrato.Height = 33;
            this.GroupHeaderRelatorioAbstrato.Name = "GroupHeaderRelatorioAbstrato";
            // 
            // relCriterios
            // 
            this.relCriterios.Location = new System.Drawing.Point(0, 0);
            this.relCriterios.Name = "relCriterios";
            this.relCriterios.ReportSource = this.criteriosDoRelatorioRetrato1;
            this.relCriterios.Size = new System.Drawing.Size(783, 33);
            // 
            // RelatorioAbstrato
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailRelatorioAbstrato,
            this.PageHeaderRelatorioAbstrato,
            this.GroupHeaderRelatorioAbstrato});
            this.Margins = new System.Drawing.Printing.Margins(30, 33, 30, 32);
            this.Version = "8.2";
            ((System.ComponentModel.ISupportInitialize)(this.cabecalhoPadraoRetrato1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.criteriosDoRelatorioRetrato1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
