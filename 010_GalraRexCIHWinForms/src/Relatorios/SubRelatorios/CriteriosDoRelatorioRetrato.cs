/*
 * Subreport that prints a title, a separator line and a table of search filters, with one row per
 * entry in the criteria dictionary. The table is built during construction from the dictionary
 * passed in, or later through DefinirCriterios. With null criteria only the title label and the
 * line appear. Each row pairs a right-aligned "name: " cell with a bold value cell, and successive
 * rows alternate between a left and a right horizontal position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.CIH_WinForms.Relatorios.SubRelatorios
{
    public class CriteriosDoRelatorioRetrato : DevExpress.XtraReports.UI.XtraReport
    {
        private DetailBand Detail;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell cellCriterio1;
        private XRTableCell cellValor1;
        private XRTableCell cellCriterio2;
        private XRTableCell cellValor2;
        private XRTableRow xrTableRow2;
        private XRTableCell cellCriterio3;
        private XRTableCell cellValor3;
        private XRTableCell cellCriterio4;
        private XRTableCell cellValor4;
        private XRTableRow xrTableRow3;
        private XRTableCell cellCriterio5;
        private XRTableCell cellValor5;
        private XRTableCell cellCriterio6;
        private XRTableCell cellValor6;
        private XRLine xrLine1;
        private XRLabel xrLabel1;
        private IContainer components = null;

        #region 'Construtores'
        /// <summary>
        /// Designer path: passes null, so no criteria table is built.
        /// </summary>
        public CriteriosDoRelatorioRetrato()
        {
            InitializeComponent(null);
        }

        public CriteriosDoRelatorioRetrato(IDictionary<EFiltrosPesquisa, ValoresPesquisa> criterios)
        {
            InitializeComponent(criterios);
        }
        #endregion
        #region 'Metodos Publicos'
        /// <summary>
        /// Each call builds a new table and adds it to Detail, using the same drawing code as the
        /// constructor.
        /// </summary>
        public void DefinirCriterios(IDictionary<EFiltrosPesquisa, ValoresPesquisa> criterios)
        {
            DesenheSubrelatorioCriterios(criterios);
        }
        #endregion
        #region 'Metodos Privados'

        private void DesenheSubrelatorioCriterios(IDictionary<EFiltrosPesquisa, ValoresPesquisa> criterios)
        {
            // Null skips everything; an empty dictionary still adds a table, but with no rows.
            if (criterios != null)
            {
                xrTable1 = new XRTable();
                Detail.Controls.Add(xrTable1);
                xrTable1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                xrTable1.Location = new System.Drawing.Point(0, 18);
                xrTable1.Name = "xrTable1";
                // 51 is three rows of 17; placed at y 18, the table ends at 69, which is the
                // Detail band's height.
                xrTable1.Size = new System.Drawing.Size(767, 51);
                xrTable1.StylePriority.UseFont = false;
                ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();

                // Alternates per row: rows 1, 3 and 5 put their cells at x 0 and 106, and rows 2
                // and 4 put them at x 390 and 496.
                bool trocaCelula = false;

                foreach (var filtro in criterios.Keys)
                {
                    var linha = new XRTableRow();
                    linha.Size = new System.Drawing.Size(767, 17);
                    
                    // Label cell: the key's text plus ": ", 106 wide and right-aligned so it meets
                    // the value cell.
                    var criterio = new XRTableCell
                    {
                        Location = trocaCelula ? new System.Drawing.Point(390, 0) : new System.Drawing.Point(0, 0),
                        Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F),
                        Size = new System.Drawing.Size(106, 17),
                        StylePriority = { UseTextAlignment = false },
                        Text = filtro?.ToString() + ": ",
                        TextAlignment = TextAlignment.MiddleRight
                    };

                    // Value cell: the value's text after a space, in bold. At 284 wide, the pairs
                    // span 0 to 390 on the left and 390 to 780 on the right.
                    var filtrosPesquisa = new XRTableCell
                    {
                        Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                        Location = trocaCelula ? new System.Drawing.Point(496, 0) : new System.Drawing.Point(106, 0),
                        Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F),
                        Size = new System.Drawing.Size(284, 17),
                        StylePriority = { UseFont = false, UseTextAlignment = false },
                        Text = " " + criterios[filtro],
                        TextAlignment = TextAlignment.MiddleLeft
                    };

                    linha.Cells.AddRange(new[] {
                        criterio,
                        filtrosPesquisa});

                    xrTable1.Rows.AddRange(new[] { linha });

                    trocaCelula = !trocaCelula;
                }

                ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            }
        }

        /// <summary>
        /// Creates the Detail band with the title label and line, then draws the criteria table
        /// into it. That call has to come after Detail exists, because the table is added to
        /// Detail.Controls.
        /// </summary>
        private void InitializeComponent(IDictionary<EFiltrosPesquisa, ValoresPesquisa> criterios)
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.xrLine1});
            this.Detail.Height = 69;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Location = new System.Drawing.Point(0, 1);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.Size = new System.Drawing.Size(375, 15);
            this.xrLabel1.Text = "Critérios uitilizados como filtro para este documento";
            // 
            // xrLine1
            // 
            this.xrLine1.Location = new System.Drawing.Point(392, 4);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.Size = new System.Drawing.Size(375, 8);

            DesenheSubrelatorioCriterios(criterios);

            // 
            // CriteriosDoRelatorioRetrato
            // 
            this.Bands.AddRange(new Band[] { this.Detail });
            this.Margins = new System.Drawing.Printing.Margins(31, 30, 22, 100);
            this.Version = "8.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
