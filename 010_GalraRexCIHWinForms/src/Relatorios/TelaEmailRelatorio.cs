/*
 * Dialog that gathers a subject and a message for e-mailing a report and passes them to a sending
 * delegate given by the caller. A controller built from this form in the constructor is called
 * whenever either the Cliente or the Fornecedor checkbox changes. The public properties expose
 * those boxes' checked and enabled state for it to read and set. Enviar passes the subject and
 * message text to the delegate and closes, while Cancelar only closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Relatorios;
using GalraRex.PrototipoCriador.Uteis.Delegados;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;

namespace GalraRex.CIH_WinForms.Relatorios
{
    public class TelaEmailRelatorio : FormBaseWin, ITelaEmailRelatorio
    {
        private readonly IControladorTelaEmailRelatorio _controlador;
        private readonly DefinicoesDelegacoes.MetodoEnvio _metodo;

        private SbLabel sbLabel1;
        private SbTextEdit sbTextAssunto;
        private SbLabel sbLabel2;
        private SbCheckBox sbCheckBoxCliente;
        private SbCheckBox sbCheckBoxFornecedor;
        private SbSimpleButton sbButtonEnviar;
        private SbTextEdit sbTextMensagem;
        private SbSimpleButton sbButtonCancelar;
        private IContainer components = null;

        public TelaEmailRelatorio(DefinicoesDelegacoes.MetodoEnvio metodoEnvio)
        {
            // The controller receives the form before InitializeComponent runs, so the controls
            // behind the properties are still null at this point.
            _controlador = CriadorControladorTela.CrieTelaEmailRelatorio(this);
            _metodo = metodoEnvio;
            InitializeComponent();
        }


        /// <summary>
        /// Subject text; reading and writing it goes straight to the text box.
        /// </summary>
        public string Assunto
        {
            get => sbTextAssunto.Text;
            set => sbTextAssunto.Text = value;
        }
     
        public bool CheckBoxFornecedorMarcado
        {
            get => sbCheckBoxFornecedor.Marcado;
            set => sbCheckBoxFornecedor.Marcado = value;
        }

        public bool CheckBoxClienteMarcado
        {
            get => sbCheckBoxCliente.Marcado;
            set => sbCheckBoxCliente.Marcado = value;
        }

        public bool CheckBoxClienteHabilitado
        {
            get => sbCheckBoxCliente.Habilitado;
            set => sbCheckBoxCliente.Habilitado = value;
        }

        public bool CheckBoxFornecedorHabilitado
        {
            get => sbCheckBoxFornecedor.Habilitado;
            set => sbCheckBoxFornecedor.Habilitado = value;
        }

        private void sbButtonCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void sbButtonEnviar_Click(object sender, EventArgs e)
        {
            // Only the subject and message reach the delegate; the checkbox states are not passed.
            // The form closes right after the call returns.
            _metodo(Assunto, sbTextMensagem.Text);
            Close();
        }
        private void sbCheckBoxCliente_CheckedChanged(object sender, EventArgs e)
        {
            // Both checkboxes route to the same controller check, so ticking either one
            // re-evaluates them together.
            _controlador.VerificaCheckBoxClienteFornecedor();
        }

        private void sbCheckBoxFornecedor_CheckedChanged(object sender, EventArgs e)
        {
            _controlador.VerificaCheckBoxClienteFornecedor();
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
            var resources = new ComponentResourceManager(typeof(TelaEmailRelatorio));
            sbLabel1 = new SbLabel();
            sbTextAssunto = new SbTextEdit();
            sbLabel2 = new SbLabel();
            sbCheckBoxCliente = new SbCheckBox();
            sbCheckBoxFornecedor = new SbCheckBox();
            sbButtonEnviar = new SbSimpleButton();
            sbTextMensagem = new SbTextEdit();
            sbButtonCancelar = new SbSimpleButton();
            SuspendLayout();
            // 
            // sbLabel1
            // 
            sbLabel1.AutoSize = true;
            sbLabel1.ID = null;
            sbLabel1.Indice = null;
            sbLabel1.Location = new Point(12, 43);
            sbLabel1.Marcado = false;
            sbLabel1.Name = "sbLabel1";
            sbLabel1.Nome = "sbLabel1";
            sbLabel1.Sabre.IndiceGlobalizacao = null;
            sbLabel1.Size = new Size(48, 13);
            sbLabel1.TabIndex = 7;
            sbLabel1.Text = "Assunto:\r\n";
            sbLabel1.Valor = "Assunto:\r\n";
            sbLabel1.ValorInteiro = 0;
            // 
            // sbTextAssunto
            // 
            sbTextAssunto.AcceptsTab = true;
            sbTextAssunto.Conteudo = null;
            sbTextAssunto.ID = null;
            sbTextAssunto.Location = new Point(76, 38);
            sbTextAssunto.Marcado = false;
            sbTextAssunto.Name = "sbTextAssunto";
            sbTextAssunto.Nome = "sbTextEdit1";
            sbTextAssunto.Size = new Size(466, 20);
            sbTextAssunto.TabIndex = 0;
            sbTextAssunto.Valor = "";
            sbTextAssunto.ValorInteiro = 0;
            // 
            // sbLabel2
            // 
            sbLabel2.AutoSize = true;
            sbLabel2.ID = null;
            sbLabel2.Indice = null;
            sbLabel2.Location = new Point(12, 76);
            sbLabel2.Marcado = false;
            sbLabel2.Name = "sbLabel2";
            sbLabel2.Nome = "sbLabel2";
            sbLabel2.Sabre.IndiceGlobalizacao = null;
            sbLabel2.Size = new Size(62, 13);
            sbLabel2.TabIndex = 10;
            sbLabel2.Text = "Mensagem:";
            sbLabel2.Valor = "Mensagem:";
            sbLabel2.ValorInteiro = 0;
            // 
            // sbCheckBoxCliente
            // 
            sbCheckBoxCliente.AutoSize = true;
            sbCheckBoxCliente.ID = null;
            sbCheckBoxCliente.Indice = null;
            sbCheckBoxCliente.Location = new Point(566, 38);
            sbCheckBoxCliente.Marcado = false;
            sbCheckBoxCliente.Name = "sbCheckBoxCliente";
            sbCheckBoxCliente.Nome = "sbCheckBoxCliente";
            sbCheckBoxCliente.Sabre.IndiceGlobalizacao = null;
            sbCheckBoxCliente.Size = new Size(58, 17);
            sbCheckBoxCliente.TabIndex = 4;
            sbCheckBoxCliente.TabStop = false;
            sbCheckBoxCliente.Text = "Cliente";
            sbCheckBoxCliente.UseVisualStyleBackColor = true;
            sbCheckBoxCliente.Valor = "False";
            sbCheckBoxCliente.ValorInteiro = 0;
            sbCheckBoxCliente.CheckedChanged += sbCheckBoxCliente_CheckedChanged;
            // 
            // sbCheckBoxFornecedor
            // 
            sbCheckBoxFornecedor.AutoSize = true;
            sbCheckBoxFornecedor.ID = null;
            sbCheckBoxFornecedor.Indice = null;
            sbCheckBoxFornecedor.Location = new Point(635, 39);
            sbCheckBoxFornecedor.Marcado = false;
            sbCheckBoxFornecedor.Name = "sbCheckBoxFornecedor";
            sbCheckBoxFornecedor.Nome = "sbCheckBoxFornecedor";
            sbCheckBoxFornecedor.Sabre.IndiceGlobalizacao = null;
            sbCheckBoxFornecedor.Size = new Size(80, 17);
            sbCheckBoxFornecedor.TabIndex = 5;
            sbCheckBoxFornecedor.TabStop = false;
            sbCheckBoxFornecedor.Text = "Fornecedor";
            sbCheckBoxFornecedor.UseVisualStyleBackColor = true;
            sbCheckBoxFornecedor.Valor = "False";
            sbCheckBoxFornecedor.ValorInteiro = 0;
            sbCheckBoxFornecedor.CheckedChanged += sbCheckBoxFornecedor_CheckedChanged;
            // 
            // sbButtonEnviar
            // 
            sbButtonEnviar.ID = "2728250";
            sbButtonEnviar.Image = (Image)resources.GetObject("sbButtonEnviar.Image");
            sbButtonEnviar.ImageAlign = ContentAlignment.MiddleLeft;
            sbButtonEnviar.Location = new Point(635, 190);
            sbButtonEnviar.Marcado = false;
            sbButtonEnviar.Name = "sbButtonEnviar";
            sbButtonEnviar.Nome = "sbButtonEnviar";
            sbButtonEnviar.Sabre.IndiceGlobalizacao = null;
            sbButtonEnviar.Size = new Size(80, 30);
            sbButtonEnviar.TabIndex = 2;
            sbButtonEnviar.Text = "Enviar";
            sbButtonEnviar.TextAlign = ContentAlignment.MiddleRight;
            sbButtonEnviar.UseVisualStyleBackColor = true;
            sbButtonEnviar.Valor = "Enviar";
            sbButtonEnviar.ValorInteiro = 0;
            sbButtonEnviar.Click += sbButtonEnviar_Click;
            // 
            // sbTextMensagem
            // 
            sbTextMensagem.Conteudo = null;
            sbTextMensagem.ID = null;
            sbTextMensagem.Location = new Point(76, 76);
            sbTextMensagem.Marcado = false;
            sbTextMensagem.Multiline = true;
            sbTextMensagem.Name = "sbTextMensagem";
            sbTextMensagem.Nome = "sbTextMensagem";
            sbTextMensagem.ScrollBars = ScrollBars.Both;
            sbTextMensagem.Size = new Size(639, 99);
            sbTextMensagem.TabIndex = 1;
            sbTextMensagem.Valor = "";
            sbTextMensagem.ValorInteiro = 0;
            // 
            // sbButtonCancelar
            // 
            sbButtonCancelar.ID = "50349694";
            sbButtonCancelar.Location = new Point(549, 190);
            sbButtonCancelar.Marcado = false;
            sbButtonCancelar.Name = "sbButtonCancelar";
            sbButtonCancelar.Nome = "sbButtonCancelar";
            sbButtonCancelar.Sabre.IndiceGlobalizacao = null;
            sbButtonCancelar.Size = new Size(75, 30);
            sbButtonCancelar.TabIndex = 3;
            sbButtonCancelar.Text = "Cancelar";
            sbButtonCancelar.UseVisualStyleBackColor = true;
            sbButtonCancelar.Valor = "Cancelar";
            sbButtonCancelar.ValorInteiro = 0;
            sbButtonCancelar.Click += sbButtonCancelar_Click;
            // 
            // TelaEmailRelatorio
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(743, 233);
            Controls.Add(sbButtonCancelar);
            Controls.Add(sbTextMensagem);
            Controls.Add(sbButtonEnviar);
            Controls.Add(sbCheckBoxFornecedor);
            Controls.Add(sbCheckBoxCliente);
            Controls.Add(sbLabel2);
            Controls.Add(sbTextAssunto);
            Controls.Add(sbLabel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "TelaEmailRelatorio";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "Enviar Relatório por E-mail";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
