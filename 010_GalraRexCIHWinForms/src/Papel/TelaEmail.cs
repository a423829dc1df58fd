/*
 * Shows and edits a client's or supplier's emails by exposing the ITelaEmail properties as
 * pass-throughs to the embedded ucCadastroEmail control, which holds the actual state. The caller
 * hands the controller to that control through ControladorTela and feeds lists through write-only
 * properties. The constructor must call InitializeComponent first, since that creates the control
 * and the panel buttons it then adjusts.
 */
using System;
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;
using GalraRex.Controle.Interfaces.Controladores.Papel;


namespace GalraRex.CIH_WinForms.Papel
{
    public partial class TelaEmail : FormBaseCrudeWin, ITelaEmail
    {
        /// <summary>
        /// Stored on the form itself, unlike the other properties, which read and write the
        /// control.
        /// </summary>
        public Int64 Codigo { get; set; }

        public String Email 
        { 
            get
            { 
              return ucCadastroEmailCliente1.Email; 
            }
            set
            { ucCadastroEmailCliente1.Email = value; }
        }

        public ETipoEmail TipoEmailSelecionado
        {
            set { ucCadastroEmailCliente1.TipoEmailSelecionado = value; }
            get { return ucCadastroEmailCliente1.TipoEmailSelecionado; }
        }

        public Boolean RecebeDocumentos
        {
            set { ucCadastroEmailCliente1.RecebeDocumentos = value; }
            get { return ucCadastroEmailCliente1.RecebeDocumentos; }
        }

        public String DescricaoEmail
        {
            set { ucCadastroEmailCliente1.DescricaoEmail = value; }
            get { return ucCadastroEmailCliente1.DescricaoEmail; }
        }

        /// <summary>
        /// Write-only: the list goes to the control and cannot be read back through the form.
        /// </summary>
        public IList<IEmail> Emails
        {
            set { ucCadastroEmailCliente1.Emails = value; }
        }

        public IList<ETipoEmail> TipoEmailDisponiveis
        {
            set { ucCadastroEmailCliente1.TipoEmailDisponiveis = value; }
        }

        public IControladorEmail ControladorTela
        {
            set { this.ucCadastroEmailCliente1.Controlador = value; }
        }

        #region ITelaEmail Members

        public void Apresentar()
        {
            // Show is non-modal, so this returns while the form stays open.
            base.Show();
        }

        public void AltereStatusParaModoAlteracao()
        {
            this.PnlTrabalho.StatusObservacao();
        }
        #endregion

      
        public TelaEmail(ETipoRelacionadoAoEmail tipoRelacionado)
        {
            InitializeComponent();
            // Replaces the title set in InitializeComponent; any value other than Cliente gets the
            // supplier title.
            if(tipoRelacionado == ETipoRelacionadoAoEmail.Cliente)
                this.Text = "Emails do Cliente";
            else
                this.Text = "Emails do Fornecedor";

            this.PainelTrabalho.BtnPesquisar.Visible = false;
            this.PainelTrabalho.BtnImprimir.Visible = false;
        }


        /// <summary>
        /// Wired to the form's KeyDown in InitializeComponent; key handling is left entirely to the
        /// base class.
        /// </summary>
        private void TelaEmail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.FormBaseCrudeWin_KeyDown(sender, e);
        }


        public IEmail EmailClienteSelecionado
        {
            get { return this.ucCadastroEmailCliente1.EmailClienteSelecionado; }
        }
    }
}
