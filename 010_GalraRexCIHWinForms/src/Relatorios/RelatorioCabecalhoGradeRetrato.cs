/*
 * Prints one detail row per grade in the list given to the constructor, spreading each grade's
 * sizes across one table row whose column count equals the largest size count of any grade. The
 * constructor binds the list and records that maximum, and the report-level BeforePrint grows the
 * single designer cell into that many equal-width columns. For each detail row, Detail_BeforePrint
 * then blanks every column and writes the current grade's sizes from left to right. The top margin
 * shows the bound Descricao and Codigo fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;

namespace GalraRex.CIH_WinForms.Relatorios
{
    public class RelatorioCabecalhoGradeRetrato : XtraReport
    {
        /// <summary>
        /// Largest Tamanhos count among all bound grades; it sets the column count and how many
        /// cells are cleared per row.
        /// </summary>
        private int _numeroMaximoTamanhos;

        private DetailBand Detail;
        private XRTable tabelaGrade;
        private XRTableRow linhaGrade;
        private XRTableCell celulaGrade;
        private BindingSource bsGrades;
        private TopMarginBand topMarginBand1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private BottomMarginBand bottomMarginBand1;
        private IContainer components = null;

        public RelatorioCabecalhoGradeRetrato(List<IGradeRelatorio> grades)
        {
            InitializeComponent();

            bsGrades.DataSource = grades;

           
            AtualizaNumeroMaximoDeTamanhos();
        }

        /// <summary>
        /// Scans every grade and keeps the highest count, e.g. grades with 3, 5 and 2 sizes give 5;
        /// an empty list leaves it at 0.
        /// </summary>
        private void AtualizaNumeroMaximoDeTamanhos()
        {
            _numeroMaximoTamanhos = 0;
            // The cast holds because the constructor assigns a List<IGradeRelatorio> just before
            // this runs.
            var grades = (IList<IGradeRelatorio>) bsGrades.DataSource;
            foreach (var grade in grades)
            {
                if (grade.Tamanhos.Count > _numeroMaximoTamanhos)
                {
                    _numeroMaximoTamanhos = grade.Tamanhos.Count;
                }
            }

        }

        /// <summary>
        /// Walks the first cell and then NextCell until it has covered the maximum count, so it
        /// relies on the report-level BeforePrint having already added those columns.
        /// </summary>
        private void LimpaTamanhos()
        {
            XRTableCell celula = celulaGrade;
            for (var i = 1; i <= _numeroMaximoTamanhos; i++)
            {
                if (i > 1) celula = celula.NextCell;
                celula.Text = string.Empty;
            }
        }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {

            XRTableCell celula = celulaGrade;

         
            // The current bound row is one IGradeRelatorio from the list.
            var grade = (IGradeRelatorio)GetCurrentRow();

            var tamanhos = grade.Tamanhos;
            
            // Clearing first matters because a grade with fewer sizes than the previous one would
            // otherwise keep the earlier grade's trailing values.
            LimpaTamanhos();

            for (var i = 0; i < tamanhos.Count; i++)
            {
                if (i > 0) celula = celula.NextCell;
                celula.Text = tamanhos[i].ToString();
            }
        }


        private void RelatorioCabecalhoGradeRetrato_BeforePrint(object sender, PrintEventArgs e)
        {
            XRTableRow linha = linhaGrade;
            // Once the row already has the maximum number of cells, the layout is skipped; a
            // maximum of 1 therefore keeps the single designer cell unstyled.
            if (linha.Cells.Count == _numeroMaximoTamanhos) return;

            XRTableCell celula = celulaGrade;
            var altura = celulaGrade.Height;
            // Width shared equally among the columns, in report units.
            const int larguraTabela = 448;


            // Each pass after the first inserts a column to the right and styles it, then
            // re-splits the width over the current cell count; with 3 columns the last pass gives
            // 448/3 = 149 per cell, using integer division.
            for (var i = 1; i <= _numeroMaximoTamanhos; i++)
            {
                if (i > 1)
                {
                    tabelaGrade.InsertColumnToRight(celula);
                    celula = celula.NextCell;
                }
                celula.Borders = BorderSide.Left | BorderSide.Top | BorderSide.Right;
                celula.TextAlignment = TextAlignment.MiddleCenter;
                celula.Font = new Font(new Font("Arial Narrow", 10), FontStyle.Bold);

                var larguraCelula = larguraTabela/(linha.Cells.Count);

                foreach (XRControl celulaTabela in linha.Cells)
                {
                    celulaTabela.Height = altura;
                    celulaTabela.Width = larguraCelula;
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            Detail = new DetailBand();
            tabelaGrade = new XRTable();
            linhaGrade = new XRTableRow();
            celulaGrade = new XRTableCell();
            bsGrades = new BindingSource(components);
            topMarginBand1 = new TopMarginBand();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            bottomMarginBand1 = new BottomMarginBand();
            ((ISupportInitialize)tabelaGrade).BeginInit();
            ((ISupportInitialize)bsGrades).BeginInit();
            ((ISupportInitialize)xrTable1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { tabelaGrade });
            Detail.HeightF = 18F;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = TextAlignment.TopLeft;
            Detail.BeforePrint += Detail_BeforePrint;
            // 
            // tabelaGrade
            // 
            tabelaGrade.LocationFloat = new PointFloat(180F, 0F);
            tabelaGrade.Name = "tabelaGrade";
            tabelaGrade.Rows.AddRange(new XRTableRow[] { linhaGrade });
            tabelaGrade.SizeF = new SizeF(446F, 18F);
            // 
            // linhaGrade
            // 
            linhaGrade.Cells.AddRange(new XRTableCell[] { celulaGrade });
            linhaGrade.Name = "linhaGrade";
            linhaGrade.Weight = 1D;
            // 
            // celulaGrade
            // 
            celulaGrade.Name = "celulaGrade";
            celulaGrade.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            celulaGrade.StylePriority.UsePadding = false;
            celulaGrade.Weight = 1D;
            // 
            // bsGrades
            // 
            bsGrades.DataSource = typeof(IGradeRelatorio);
            // 
            // topMarginBand1
            // 
            topMarginBand1.Controls.AddRange(new XRControl[] { xrTable1 });
            topMarginBand1.HeightF = 53.125F;
            topMarginBand1.Name = "topMarginBand1";
            // 
            // xrTable1
            // 
            xrTable1.LocationFloat = new PointFloat(0F, 28.125F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1 });
            xrTable1.SizeF = new SizeF(789F, 25F);
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell1, xrTableCell2 });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 11.5D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Descricao") });
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Text = "xrTableCell1";
            xrTableCell1.Weight = 0.1697792869269949D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Codigo") });
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Text = "xrTableCell2";
            xrTableCell2.Weight = 0.1697792869269949D;
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.HeightF = 33.79167F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // RelatorioCabecalhoGradeRetrato
            // 
            Bands.AddRange(new Band[] { Detail, topMarginBand1, bottomMarginBand1 });
            DataSource = bsGrades;
            Font = new Font("Arial Narrow", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margins = new Margins(30, 31, 53, 34);
            Version = "11.1";
            BeforePrint += RelatorioCabecalhoGradeRetrato_BeforePrint;
            ((ISupportInitialize)tabelaGrade).EndInit();
            ((ISupportInitialize)bsGrades).EndInit();
            ((ISupportInitialize)xrTable1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
