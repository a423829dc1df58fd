using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GalraRex.Controle.Controladores.Papel;
using GalraRex.Controle.Interfaces.Controladores.Papel;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia;
using JalteTia.Apresentacao;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Relatorios
{
    public class CabecalhoPadraoRetrato : XtraReport
    {

        private readonly IControladorCabecalhoEmpresa _controlador = new ControladorCabecalhoEmpresa();
        private readonly IEmpresa _empresa;
        private IContainer components = null;
        private DetailBand Detail;
        private XRPictureBox pictureBox;
        private XRTable xrTable4;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell34;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell38;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell40;
        private BindingSource bsEmpresa;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell12;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;

        public CabecalhoPadraoRetrato()
        {
            InitializeComponent();

            if (DesignModeUserControl.IsDesignMode == false)
            {
                _empresa = _controlador.ObtemEmpresa();
                bsEmpresa.DataSource = _empresa;
            }
        }

        #region Codigo Gerado pelo Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            pictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            bsEmpresa = new System.Windows.Forms.BindingSource(components);
            topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { pictureBox, xrTable4 });
            Detail.HeightF = 75F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Detail.BeforePrint += Detail_BeforePrint;
            // 
            // pictureBox
            // 
            pictureBox.LocationFloat = new DevExpress.Utils.PointFloat(457.2917F, 0F);
            pictureBox.Name = "pictureBox";
            pictureBox.SizeF = new System.Drawing.SizeF(169.7083F, 75F);
            pictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            // 
            // xrTable4
            // 
            xrTable4.BackColor = Color.White;
            xrTable4.BorderColor = Color.Black;
            xrTable4.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTable4.Font = new Font("Arial Narrow", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0.9999911F);
            xrTable4.Name = "xrTable4";
            xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow1, xrTableRow11, xrTableRow13, xrTableRow14, xrTableRow2 });
            xrTable4.SizeF = new System.Drawing.SizeF(446.875F, 74F);
            xrTable4.StylePriority.UseBackColor = false;
            xrTable4.StylePriority.UseBorderColor = false;
            xrTable4.StylePriority.UseBorders = false;
            xrTable4.StylePriority.UseFont = false;
            xrTable4.StylePriority.UseTextAlignment = false;
            xrTable4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell1, xrTableCell2 });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 0.1891891891891892D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell1.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1.StylePriority.UseBorders = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.Text = "Fantasia";
            xrTableCell1.Weight = 0.134D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "NomeFantasia") });
            xrTableCell2.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell2.StylePriority.UseBorders = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.Text = "xrTableCell2";
            xrTableCell2.Weight = 0.866D;
            // 
            // xrTableRow11
            // 
            xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell33, xrTableCell34 });
            xrTableRow11.Name = "xrTableRow11";
            xrTableRow11.Weight = 0.1891891891891892D;
            // 
            // xrTableCell33
            // 
            xrTableCell33.BackColor = Color.White;
            xrTableCell33.BorderColor = Color.Black;
            xrTableCell33.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell33.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell33.ForeColor = Color.Black;
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell33.StylePriority.UseBackColor = false;
            xrTableCell33.StylePriority.UseBorderColor = false;
            xrTableCell33.StylePriority.UseBorders = false;
            xrTableCell33.StylePriority.UseFont = false;
            xrTableCell33.StylePriority.UseForeColor = false;
            xrTableCell33.Text = "Endereço";
            xrTableCell33.Weight = 0.134D;
            // 
            // xrTableCell34
            // 
            xrTableCell34.BackColor = Color.White;
            xrTableCell34.BorderColor = Color.Black;
            xrTableCell34.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell34.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Endereco") });
            xrTableCell34.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell34.StylePriority.UseBackColor = false;
            xrTableCell34.StylePriority.UseBorderColor = false;
            xrTableCell34.StylePriority.UseBorders = false;
            xrTableCell34.StylePriority.UseFont = false;
            xrTableCell34.Text = "xrTableCell34";
            xrTableCell34.Weight = 0.866D;
            // 
            // xrTableRow13
            // 
            xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell37, xrTableCell38, xrTableCell5, xrTableCell11 });
            xrTableRow13.Name = "xrTableRow13";
            xrTableRow13.Weight = 0.1891891891891892D;
            // 
            // xrTableCell37
            // 
            xrTableCell37.BackColor = Color.White;
            xrTableCell37.BorderColor = Color.Black;
            xrTableCell37.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell37.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell37.ForeColor = Color.Black;
            xrTableCell37.Name = "xrTableCell37";
            xrTableCell37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell37.StylePriority.UseBackColor = false;
            xrTableCell37.StylePriority.UseBorderColor = false;
            xrTableCell37.StylePriority.UseBorders = false;
            xrTableCell37.StylePriority.UseFont = false;
            xrTableCell37.StylePriority.UseForeColor = false;
            xrTableCell37.Text = "Bairro";
            xrTableCell37.Weight = 0.134D;
            // 
            // xrTableCell38
            // 
            xrTableCell38.BackColor = Color.White;
            xrTableCell38.BorderColor = Color.Black;
            xrTableCell38.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell38.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Bairro") });
            xrTableCell38.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell38.StylePriority.UseBackColor = false;
            xrTableCell38.StylePriority.UseBorderColor = false;
            xrTableCell38.StylePriority.UseBorders = false;
            xrTableCell38.StylePriority.UseFont = false;
            xrTableCell38.Text = "xrTableCell38";
            xrTableCell38.Weight = 0.47469011042668263D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell5.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell5.StylePriority.UseBorders = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.Text = "Fone";
            xrTableCell5.Weight = 0.09130988957331732D;
            // 
            // xrTableCell11
            // 
            xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Telefone") });
            xrTableCell11.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell11.StylePriority.UseBorders = false;
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.Text = "xrTableCell11";
            xrTableCell11.Weight = 0.3D;
            // 
            // xrTableRow14
            // 
            xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell39, xrTableCell40, xrTableCell6, xrTableCell12 });
            xrTableRow14.Name = "xrTableRow14";
            xrTableRow14.Weight = 0.21621621621621623D;
            // 
            // xrTableCell39
            // 
            xrTableCell39.BackColor = Color.White;
            xrTableCell39.BorderColor = Color.Black;
            xrTableCell39.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell39.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell39.ForeColor = Color.Black;
            xrTableCell39.Name = "xrTableCell39";
            xrTableCell39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell39.StylePriority.UseBackColor = false;
            xrTableCell39.StylePriority.UseBorderColor = false;
            xrTableCell39.StylePriority.UseBorders = false;
            xrTableCell39.StylePriority.UseFont = false;
            xrTableCell39.StylePriority.UseForeColor = false;
            xrTableCell39.Text = "CEP";
            xrTableCell39.Weight = 0.134D;
            // 
            // xrTableCell40
            // 
            xrTableCell40.BackColor = Color.White;
            xrTableCell40.BorderColor = Color.Black;
            xrTableCell40.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell40.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Cep") });
            xrTableCell40.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xrTableCell40.Name = "xrTableCell40";
            xrTableCell40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell40.StylePriority.UseBackColor = false;
            xrTableCell40.StylePriority.UseBorderColor = false;
            xrTableCell40.StylePriority.UseBorders = false;
            xrTableCell40.StylePriority.UseFont = false;
            xrTableCell40.Text = "xrTableCell40";
            xrTableCell40.Weight = 0.4746900421355988D;
            // 
            // xrTableCell6
            // 
            xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell6.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell6.StylePriority.UseBorders = false;
            xrTableCell6.StylePriority.UseFont = false;
            xrTableCell6.Text = "Fax";
            xrTableCell6.Weight = 0.09130995786440123D;
            // 
            // xrTableCell12
            // 
            xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Fax") });
            xrTableCell12.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell12.StylePriority.UseBorders = false;
            xrTableCell12.StylePriority.UseFont = false;
            xrTableCell12.Text = "xrTableCell12";
            xrTableCell12.Weight = 0.3D;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell3, xrTableCell4, xrTableCell7, xrTableCell8 });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 0.21621621621621623D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell3.Font = new Font("Arial Narrow", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.Text = "Contato";
            xrTableCell3.Weight = 0.134D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Contato") });
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell4.StylePriority.UseBorders = false;
            xrTableCell4.Text = "xrTableCell4";
            xrTableCell4.Weight = 0.5606573426573427D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell7.StylePriority.UseBorders = false;
            xrTableCell7.Text = " ";
            xrTableCell7.Weight = 0.005342657342657348D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell8.StylePriority.UseBorders = false;
            xrTableCell8.Text = " ";
            xrTableCell8.Weight = 0.3D;
            // 
            // bsEmpresa
            // 
            bsEmpresa.DataSource = typeof(IEmpresa);
            // 
            // topMarginBand1
            // 
            topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // CabecalhoPadraoRetrato
            // 
            Bands.AddRange(new Band[] { Detail, topMarginBand1, bottomMarginBand1 });
            DataSource = bsEmpresa;
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = PaperKind.A4;
            Version = "11.1";
            ((System.ComponentModel.ISupportInitialize)(xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bsEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            if (_empresa != null && File.Exists(_empresa.Logomarca))
            {
                pictureBox.Image = new Bitmap(_empresa.Logomarca);
            }
        }
    }
}
