using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRex.CIH_WinForms.Properties;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win.Controles;

namespace GalraRex.CIH_WinForms.Movimentacao.Venda.Relatorios {
	partial class FrmSumarioPositivacaoVendedor {
		/// <summary>
		/// Variável de designer necessária.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Método necessário para suporte ao Designer - não modifique
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSumarioPositivacaoVendedor));
			this.sbSimpleButton1 = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
			this.txtCliente = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
			this.lblCliente = new JalteTia.Apresentacao.Win.Controles.SbLabel();
			this.txtRegiao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
			this.lblRegiao = new JalteTia.Apresentacao.Win.Controles.SbLabel();
			this.txtVendedor = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
			this.lblVendedor = new JalteTia.Apresentacao.Win.Controles.SbLabel();
			this.sbLabel3 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
			this.sbLabel4 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
			this.btnLimpaRegiao = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
			this.btnLimpaCliente = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
			this.btnLimpaVendedor = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
			this.btnPesquisaCliente = new JalteTia.Apresentacao.Win.Controles.SbPesquisador();
			this.btnPesquisaRegiao = new JalteTia.Apresentacao.Win.Controles.SbPesquisador();
			this.btnPesquisaVendedor = new JalteTia.Apresentacao.Win.Controles.SbPesquisador();
			this.txtDataInicial = new JalteTia.Apresentacao.Win.Controles.SbDateEdit();
			this.txtDataFinal = new JalteTia.Apresentacao.Win.Controles.SbDateEdit();
			this.btnLimpaCidade = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
			this.btnPesquisaCidade = new JalteTia.Apresentacao.Win.Controles.SbPesquisador();
			this.txtCidade = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
			this.lblCidade = new JalteTia.Apresentacao.Win.Controles.SbLabel();
			this.SuspendLayout();
			// 
			// sbSimpleButton1
			// 
			this.sbSimpleButton1.ID = "45754788";
			this.sbSimpleButton1.Limpavel = false;
			this.sbSimpleButton1.Location = new System.Drawing.Point(331, 224);
			this.sbSimpleButton1.Marcado = false;
			this.sbSimpleButton1.Name = "sbSimpleButton1";
			this.sbSimpleButton1.Nome = "sbSimpleButton1";
			this.sbSimpleButton1.Sabre.IndiceGlobalizacao = null;
			this.sbSimpleButton1.Size = new System.Drawing.Size(111, 23);
			this.sbSimpleButton1.TabIndex = 11;
			this.sbSimpleButton1.Text = "Emitir Relatorio";
			this.sbSimpleButton1.UseVisualStyleBackColor = true;
			this.sbSimpleButton1.Valor = "Emitir Relatorio";
			this.sbSimpleButton1.ValorInteiro = 0;
			this.sbSimpleButton1.ValorObjeto = "Emitir Relatorio";
			this.sbSimpleButton1.Click += new System.EventHandler(this.sbSimpleButton1_Click);
			// 
			// txtCliente
			// 
			this.txtCliente.Conteudo = null;
			this.txtCliente.Enabled = false;
			this.txtCliente.ID = null;
			this.txtCliente.Location = new System.Drawing.Point(15, 115);
			this.txtCliente.Marcado = false;
			this.txtCliente.Name = "txtCliente";
			this.txtCliente.Nome = "sbTextEdit3";
			this.txtCliente.Size = new System.Drawing.Size(369, 20);
			this.txtCliente.TabIndex = 7;
			this.txtCliente.Valor = "";
			this.txtCliente.ValorInteiro = 0;
			this.txtCliente.ValorObjeto = null;
			// 
			// lblCliente
			// 
			this.lblCliente.AutoSize = true;
			this.lblCliente.ID = null;
			this.lblCliente.Indice = null;
			this.lblCliente.Limpavel = false;
			this.lblCliente.Location = new System.Drawing.Point(12, 99);
			this.lblCliente.Marcado = false;
			this.lblCliente.Name = "lblCliente";
			this.lblCliente.Nome = "lblCliente";
			this.lblCliente.Sabre.IndiceGlobalizacao = null;
			this.lblCliente.Size = new System.Drawing.Size(39, 13);
			this.lblCliente.TabIndex = 6;
			this.lblCliente.Text = "Cliente";
			this.lblCliente.Valor = "Cliente";
			this.lblCliente.ValorInteiro = 0;
			this.lblCliente.ValorObjeto = "Cliente";
			// 
			// txtRegiao
			// 
			this.txtRegiao.Conteudo = null;
			this.txtRegiao.Enabled = false;
			this.txtRegiao.ID = null;
			this.txtRegiao.Location = new System.Drawing.Point(15, 76);
			this.txtRegiao.Marcado = false;
			this.txtRegiao.Name = "txtRegiao";
			this.txtRegiao.Nome = "sbTextEdit2";
			this.txtRegiao.Size = new System.Drawing.Size(369, 20);
			this.txtRegiao.TabIndex = 4;
			this.txtRegiao.Valor = "";
			this.txtRegiao.ValorInteiro = 0;
			this.txtRegiao.ValorObjeto = null;
			// 
			// lblRegiao
			// 
			this.lblRegiao.AutoSize = true;
			this.lblRegiao.ID = null;
			this.lblRegiao.Indice = null;
			this.lblRegiao.Limpavel = false;
			this.lblRegiao.Location = new System.Drawing.Point(12, 60);
			this.lblRegiao.Marcado = false;
			this.lblRegiao.Name = "lblRegiao";
			this.lblRegiao.Nome = "lblRegiao";
			this.lblRegiao.Sabre.IndiceGlobalizacao = null;
			this.lblRegiao.Size = new System.Drawing.Size(41, 13);
			this.lblRegiao.TabIndex = 3;
			this.lblRegiao.Text = "Regiao";
			this.lblRegiao.Valor = "Regiao";
			this.lblRegiao.ValorInteiro = 0;
			this.lblRegiao.ValorObjeto = "Regiao";
			// 
			// txtVendedor
			// 
			this.txtVendedor.Conteudo = null;
			this.txtVendedor.Enabled = false;
			this.txtVendedor.ID = null;
			this.txtVendedor.Location = new System.Drawing.Point(15, 37);
			this.txtVendedor.Marcado = false;
			this.txtVendedor.Name = "txtVendedor";
			this.txtVendedor.Nome = "sbTextEdit1";
			this.txtVendedor.Size = new System.Drawing.Size(369, 20);
			this.txtVendedor.TabIndex = 1;
			this.txtVendedor.Valor = "";
			this.txtVendedor.ValorInteiro = 0;
			this.txtVendedor.ValorObjeto = null;
			// 
			// lblVendedor
			// 
			this.lblVendedor.AutoSize = true;
			this.lblVendedor.ID = null;
			this.lblVendedor.Indice = null;
			this.lblVendedor.Limpavel = false;
			this.lblVendedor.Location = new System.Drawing.Point(12, 20);
			this.lblVendedor.Marcado = false;
			this.lblVendedor.Name = "lblVendedor";
			this.lblVendedor.Nome = "lblVendedor";
			this.lblVendedor.Sabre.IndiceGlobalizacao = null;
			this.lblVendedor.Size = new System.Drawing.Size(53, 13);
			this.lblVendedor.TabIndex = 0;
			this.lblVendedor.Text = "Vendedor";
			this.lblVendedor.Valor = "Vendedor";
			this.lblVendedor.ValorInteiro = 0;
			this.lblVendedor.ValorObjeto = "Vendedor";
			// 
			// sbLabel3
			// 
			this.sbLabel3.AutoSize = true;
			this.sbLabel3.ID = null;
			this.sbLabel3.Indice = null;
			this.sbLabel3.Limpavel = false;
			this.sbLabel3.Location = new System.Drawing.Point(15, 210);
			this.sbLabel3.Marcado = false;
			this.sbLabel3.Name = "sbLabel3";
			this.sbLabel3.Nome = "sbLabel3";
			this.sbLabel3.Sabre.IndiceGlobalizacao = null;
			this.sbLabel3.Size = new System.Drawing.Size(60, 13);
			this.sbLabel3.TabIndex = 15;
			this.sbLabel3.Text = "Data Inicial";
			this.sbLabel3.Valor = "Data Inicial";
			this.sbLabel3.ValorInteiro = 0;
			this.sbLabel3.ValorObjeto = "Data Inicial";
			// 
			// sbLabel4
			// 
			this.sbLabel4.AutoSize = true;
			this.sbLabel4.ID = null;
			this.sbLabel4.Indice = null;
			this.sbLabel4.Limpavel = false;
			this.sbLabel4.Location = new System.Drawing.Point(134, 210);
			this.sbLabel4.Marcado = false;
			this.sbLabel4.Name = "sbLabel4";
			this.sbLabel4.Nome = "sbLabel4";
			this.sbLabel4.Sabre.IndiceGlobalizacao = null;
			this.sbLabel4.Size = new System.Drawing.Size(55, 13);
			this.sbLabel4.TabIndex = 16;
			this.sbLabel4.Text = "Data Final";
			this.sbLabel4.Valor = "Data Final";
			this.sbLabel4.ValorInteiro = 0;
			this.sbLabel4.ValorObjeto = "Data Final";
			// 
			// btnLimpaRegiao
			// 
			this.btnLimpaRegiao.FlatAppearance.BorderSize = 0;
			this.btnLimpaRegiao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLimpaRegiao.ID = "64413708";
			this.btnLimpaRegiao.Image = global::GalraRex.CIH_WinForms.Properties.Resources.vassoura_limpeza;
			this.btnLimpaRegiao.Limpavel = false;
			this.btnLimpaRegiao.Location = new System.Drawing.Point(415, 70);
			this.btnLimpaRegiao.Marcado = false;
			this.btnLimpaRegiao.Name = "btnLimpaRegiao";
			this.btnLimpaRegiao.Nome = "btnLimpaRegiao";
			this.btnLimpaRegiao.Sabre.IndiceGlobalizacao = null;
			this.btnLimpaRegiao.Size = new System.Drawing.Size(27, 33);
			this.btnLimpaRegiao.TabIndex = 18;
			this.btnLimpaRegiao.UseVisualStyleBackColor = true;
			this.btnLimpaRegiao.Valor = "";
			this.btnLimpaRegiao.ValorInteiro = 0;
			this.btnLimpaRegiao.ValorObjeto = "";
			this.btnLimpaRegiao.Click += new System.EventHandler(this.btnLimpaRegiao_Click);
			// 
			// btnLimpaCliente
			// 
			this.btnLimpaCliente.FlatAppearance.BorderSize = 0;
			this.btnLimpaCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLimpaCliente.ID = "2911869";
			this.btnLimpaCliente.Image = global::GalraRex.CIH_WinForms.Properties.Resources.vassoura_limpeza;
			this.btnLimpaCliente.Limpavel = false;
			this.btnLimpaCliente.Location = new System.Drawing.Point(415, 109);
			this.btnLimpaCliente.Marcado = false;
			this.btnLimpaCliente.Name = "btnLimpaCliente";
			this.btnLimpaCliente.Nome = "btnLimpaCliente";
			this.btnLimpaCliente.Sabre.IndiceGlobalizacao = null;
			this.btnLimpaCliente.Size = new System.Drawing.Size(27, 30);
			this.btnLimpaCliente.TabIndex = 19;
			this.btnLimpaCliente.UseVisualStyleBackColor = true;
			this.btnLimpaCliente.Valor = "";
			this.btnLimpaCliente.ValorInteiro = 0;
			this.btnLimpaCliente.ValorObjeto = "";
			this.btnLimpaCliente.Click += new System.EventHandler(this.btnLimpaCliente_Click);
			// 
			// btnLimpaVendedor
			// 
			this.btnLimpaVendedor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnLimpaVendedor.FlatAppearance.BorderSize = 0;
			this.btnLimpaVendedor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLimpaVendedor.ID = "61290359";
			this.btnLimpaVendedor.Image = global::GalraRex.CIH_WinForms.Properties.Resources.vassoura_limpeza;
			this.btnLimpaVendedor.Limpavel = false;
			this.btnLimpaVendedor.Location = new System.Drawing.Point(415, 32);
			this.btnLimpaVendedor.Marcado = false;
			this.btnLimpaVendedor.Name = "btnLimpaVendedor";
			this.btnLimpaVendedor.Nome = "btnLimpaVendedor";
			this.btnLimpaVendedor.Sabre.IndiceGlobalizacao = null;
			this.btnLimpaVendedor.Size = new System.Drawing.Size(27, 32);
			this.btnLimpaVendedor.TabIndex = 17;
			this.btnLimpaVendedor.UseVisualStyleBackColor = true;
			this.btnLimpaVendedor.Valor = "";
			this.btnLimpaVendedor.ValorInteiro = 0;
			this.btnLimpaVendedor.ValorObjeto = "";
			this.btnLimpaVendedor.Click += new System.EventHandler(this.btnLimpaVendedor_Click);
			// 
			// btnPesquisaCliente
			// 
			this.btnPesquisaCliente.AcaoInicial = "Interfaces.Acoes.IActPesquisaCliente";
			this.btnPesquisaCliente.AutoSize = true;
			this.btnPesquisaCliente.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPesquisaCliente.Cabecalho = "Consulta de Clientes";
			this.btnPesquisaCliente.ComponenteLigacao = null;
			this.btnPesquisaCliente.Controlador = null;
			this.btnPesquisaCliente.FlatAppearance.BorderSize = 0;
			this.btnPesquisaCliente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPesquisaCliente.ID = "7256749211111036360000";
			this.btnPesquisaCliente.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaCliente.Image")));
			this.btnPesquisaCliente.Limpavel = false;
			this.btnPesquisaCliente.Location = new System.Drawing.Point(389, 109);
			this.btnPesquisaCliente.Marcado = false;
			this.btnPesquisaCliente.MetodoRetornoControlador = "SetDadosCliente";
			this.btnPesquisaCliente.Name = "btnPesquisaCliente";
			this.btnPesquisaCliente.Nome = "btnPesquisaCliente";
			this.btnPesquisaCliente.Owner = null;
			this.btnPesquisaCliente.ProjetoAcaoInicial = "GalraRex.PrototipoCriador";
			this.btnPesquisaCliente.Size = new System.Drawing.Size(30, 30);
			this.btnPesquisaCliente.TabIndex = 8;
			this.btnPesquisaCliente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPesquisaCliente.UseVisualStyleBackColor = true;
			this.btnPesquisaCliente.ValorInteiro = 0;
			this.btnPesquisaCliente.ValorObjeto = "";
			// 
			// btnPesquisaRegiao
			// 
			this.btnPesquisaRegiao.AcaoInicial = "Interfaces.Acoes.IActPesquisaRegiao";
			this.btnPesquisaRegiao.AutoSize = true;
			this.btnPesquisaRegiao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPesquisaRegiao.Cabecalho = "Consulta de Regiões";
			this.btnPesquisaRegiao.ComponenteLigacao = null;
			this.btnPesquisaRegiao.Controlador = null;
			this.btnPesquisaRegiao.FlatAppearance.BorderSize = 0;
			this.btnPesquisaRegiao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPesquisaRegiao.ID = "3457547612222147471111";
			this.btnPesquisaRegiao.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaRegiao.Image")));
			this.btnPesquisaRegiao.Limpavel = false;
			this.btnPesquisaRegiao.Location = new System.Drawing.Point(389, 70);
			this.btnPesquisaRegiao.Marcado = false;
			this.btnPesquisaRegiao.MetodoRetornoControlador = "SetDadosRegiao";
			this.btnPesquisaRegiao.Name = "btnPesquisaRegiao";
			this.btnPesquisaRegiao.Nome = "btnPesquisaRegiao";
			this.btnPesquisaRegiao.Owner = null;
			this.btnPesquisaRegiao.ProjetoAcaoInicial = "GalraRex.PrototipoCriador";
			this.btnPesquisaRegiao.Size = new System.Drawing.Size(30, 30);
			this.btnPesquisaRegiao.TabIndex = 5;
			this.btnPesquisaRegiao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPesquisaRegiao.UseVisualStyleBackColor = true;
			this.btnPesquisaRegiao.ValorInteiro = 0;
			this.btnPesquisaRegiao.ValorObjeto = "";
			// 
			// btnPesquisaVendedor
			// 
			this.btnPesquisaVendedor.AcaoInicial = "Interfaces.Acoes.IActPesquisaVendedor";
			this.btnPesquisaVendedor.AutoSize = true;
			this.btnPesquisaVendedor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPesquisaVendedor.Cabecalho = "Consulta Vendedor";
			this.btnPesquisaVendedor.ComponenteLigacao = null;
			this.btnPesquisaVendedor.Controlador = null;
			this.btnPesquisaVendedor.FlatAppearance.BorderSize = 0;
			this.btnPesquisaVendedor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPesquisaVendedor.ID = "46319003333258582222";
			this.btnPesquisaVendedor.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaVendedor.Image")));
			this.btnPesquisaVendedor.Limpavel = false;
			this.btnPesquisaVendedor.Location = new System.Drawing.Point(389, 31);
			this.btnPesquisaVendedor.Marcado = false;
			this.btnPesquisaVendedor.MetodoRetornoControlador = "SetDadosVendedor";
			this.btnPesquisaVendedor.Name = "btnPesquisaVendedor";
			this.btnPesquisaVendedor.Nome = "btnPesquisaVendedor";
			this.btnPesquisaVendedor.Owner = null;
			this.btnPesquisaVendedor.ProjetoAcaoInicial = "GalraRex.PrototipoCriador";
			this.btnPesquisaVendedor.Size = new System.Drawing.Size(30, 30);
			this.btnPesquisaVendedor.TabIndex = 2;
			this.btnPesquisaVendedor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPesquisaVendedor.UseVisualStyleBackColor = true;
			this.btnPesquisaVendedor.ValorInteiro = 0;
			this.btnPesquisaVendedor.ValorObjeto = "";
			// 
			// txtDataInicial
			// 
			this.txtDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtDataInicial.Habilitado = true;
			this.txtDataInicial.ID = null;
			this.txtDataInicial.Location = new System.Drawing.Point(18, 227);
			this.txtDataInicial.Marcado = false;
			this.txtDataInicial.Name = "txtDataInicial";
			this.txtDataInicial.Nome = "txtDataInicial";
			this.txtDataInicial.Size = new System.Drawing.Size(95, 20);
			this.txtDataInicial.TabIndex = 26;
			this.txtDataInicial.Valor = "19/03/2014";
			this.txtDataInicial.ValorInteiro = 0;
			this.txtDataInicial.ValorObjeto = new System.DateTime(2014, 3, 19, 0, 0, 0, 0);
			this.txtDataInicial.Value = new System.DateTime(2014, 3, 19, 0, 0, 0, 0);
			// 
			// txtDataFinal
			// 
			this.txtDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.txtDataFinal.Habilitado = true;
			this.txtDataFinal.ID = null;
			this.txtDataFinal.Location = new System.Drawing.Point(137, 227);
			this.txtDataFinal.Marcado = false;
			this.txtDataFinal.Name = "txtDataFinal";
			this.txtDataFinal.Nome = "txtDataFinal";
			this.txtDataFinal.Size = new System.Drawing.Size(95, 20);
			this.txtDataFinal.TabIndex = 27;
			this.txtDataFinal.Valor = "01/03/2014";
			this.txtDataFinal.ValorInteiro = 0;
			this.txtDataFinal.ValorObjeto = new System.DateTime(2014, 3, 1, 0, 0, 0, 0);
			this.txtDataFinal.Value = new System.DateTime(2014, 3, 1, 0, 0, 0, 0);
			// 
			// btnLimpaCidade
			// 
			this.btnLimpaCidade.FlatAppearance.BorderSize = 0;
			this.btnLimpaCidade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLimpaCidade.ID = "2911869";
			this.btnLimpaCidade.Image = global::GalraRex.CIH_WinForms.Properties.Resources.vassoura_limpeza;
			this.btnLimpaCidade.Limpavel = false;
			this.btnLimpaCidade.Location = new System.Drawing.Point(415, 150);
			this.btnLimpaCidade.Marcado = false;
			this.btnLimpaCidade.Name = "btnLimpaCidade";
			this.btnLimpaCidade.Nome = "btnLimpaCidade";
			this.btnLimpaCidade.Sabre.IndiceGlobalizacao = null;
			this.btnLimpaCidade.Size = new System.Drawing.Size(27, 30);
			this.btnLimpaCidade.TabIndex = 31;
			this.btnLimpaCidade.UseVisualStyleBackColor = true;
			this.btnLimpaCidade.Valor = "";
			this.btnLimpaCidade.ValorInteiro = 0;
			this.btnLimpaCidade.ValorObjeto = "";
			this.btnLimpaCidade.Click += new System.EventHandler(this.btnLimpaCidade_Click);
			// 
			// btnPesquisaCidade
			// 
			this.btnPesquisaCidade.AcaoInicial = "DradaRix.PrototipoCriador.Interfaces.Acoes.IActPesquisaCidade";
			this.btnPesquisaCidade.AutoSize = true;
			this.btnPesquisaCidade.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPesquisaCidade.Cabecalho = "Consulta de Cidades";
			this.btnPesquisaCidade.ComponenteLigacao = null;
			this.btnPesquisaCidade.Controlador = null;
			this.btnPesquisaCidade.FlatAppearance.BorderSize = 0;
			this.btnPesquisaCidade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPesquisaCidade.ID = "72567492111110363603333";
			this.btnPesquisaCidade.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaCidade.Image")));
			this.btnPesquisaCidade.Limpavel = false;
			this.btnPesquisaCidade.Location = new System.Drawing.Point(389, 150);
			this.btnPesquisaCidade.Marcado = false;
			this.btnPesquisaCidade.MetodoRetornoControlador = "SetDadosCidade";
			this.btnPesquisaCidade.Name = "btnPesquisaCidade";
			this.btnPesquisaCidade.Nome = "btnPesquisaCidade";
			this.btnPesquisaCidade.Owner = null;
			this.btnPesquisaCidade.ProjetoAcaoInicial = "SylaLix";
			this.btnPesquisaCidade.Size = new System.Drawing.Size(30, 30);
			this.btnPesquisaCidade.TabIndex = 30;
			this.btnPesquisaCidade.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPesquisaCidade.UseVisualStyleBackColor = true;
			this.btnPesquisaCidade.ValorInteiro = 0;
			this.btnPesquisaCidade.ValorObjeto = "";
			// 
			// txtCidade
			// 
			this.txtCidade.Conteudo = null;
			this.txtCidade.Enabled = false;
			this.txtCidade.ID = null;
			this.txtCidade.Location = new System.Drawing.Point(15, 156);
			this.txtCidade.Marcado = false;
			this.txtCidade.Name = "txtCidade";
			this.txtCidade.Nome = "txtCidade";
			this.txtCidade.Size = new System.Drawing.Size(369, 20);
			this.txtCidade.TabIndex = 29;
			this.txtCidade.Valor = "";
			this.txtCidade.ValorInteiro = 0;
			this.txtCidade.ValorObjeto = null;
			// 
			// lblCidade
			// 
			this.lblCidade.AutoSize = true;
			this.lblCidade.ID = null;
			this.lblCidade.Indice = null;
			this.lblCidade.Limpavel = false;
			this.lblCidade.Location = new System.Drawing.Point(12, 140);
			this.lblCidade.Marcado = false;
			this.lblCidade.Name = "lblCidade";
			this.lblCidade.Nome = "lblCidade";
			this.lblCidade.Sabre.IndiceGlobalizacao = null;
			this.lblCidade.Size = new System.Drawing.Size(40, 13);
			this.lblCidade.TabIndex = 28;
			this.lblCidade.Text = "Cidade";
			this.lblCidade.Valor = "Cidade";
			this.lblCidade.ValorInteiro = 0;
			this.lblCidade.ValorObjeto = "Cidade";
			// 
			// FrmSumarioPositivacaoVendedor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 258);
			this.Controls.Add(this.btnLimpaCidade);
			this.Controls.Add(this.btnPesquisaCidade);
			this.Controls.Add(this.txtCidade);
			this.Controls.Add(this.lblCidade);
			this.Controls.Add(this.txtDataFinal);
			this.Controls.Add(this.txtDataInicial);
			this.Controls.Add(this.btnLimpaCliente);
			this.Controls.Add(this.btnLimpaRegiao);
			this.Controls.Add(this.btnLimpaVendedor);
			this.Controls.Add(this.sbLabel4);
			this.Controls.Add(this.sbLabel3);
			this.Controls.Add(this.sbSimpleButton1);
			this.Controls.Add(this.btnPesquisaCliente);
			this.Controls.Add(this.txtCliente);
			this.Controls.Add(this.lblCliente);
			this.Controls.Add(this.btnPesquisaRegiao);
			this.Controls.Add(this.txtRegiao);
			this.Controls.Add(this.lblRegiao);
			this.Controls.Add(this.btnPesquisaVendedor);
			this.Controls.Add(this.txtVendedor);
			this.Controls.Add(this.lblVendedor);
			this.Name = "FrmSumarioPositivacaoVendedor";
			this.Text = "Sumário de Positivação por Vendedor";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private SbLabel lblVendedor;
		private SbTextEdit txtVendedor;
		private SbPesquisador btnPesquisaVendedor;
		private SbLabel lblRegiao;
		private SbTextEdit txtRegiao;
		private SbPesquisador btnPesquisaRegiao;
		private SbLabel lblCliente;
		private SbTextEdit txtCliente;
		private SbPesquisador btnPesquisaCliente;
		private SbSimpleButton sbSimpleButton1;
		private SbLabel sbLabel3;
		private SbLabel sbLabel4;
		private SbSimpleButton btnLimpaVendedor;
		private SbSimpleButton btnLimpaRegiao;
		private SbSimpleButton btnLimpaCliente;
		private SbDateEdit txtDataInicial;
		private SbDateEdit txtDataFinal;
		private SbSimpleButton btnLimpaCidade;
		private SbPesquisador btnPesquisaCidade;
		private SbTextEdit txtCidade;
		private SbLabel lblCidade;
	}
}
