/*
 * Backs an email entry form and a read-only grid of emails. Its properties read and write the
 * input controls directly. The list setters fill the grid and the email-type combo, and a grid
 * click asks the controller to show the selected row on screen.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace GalraRex.CIH_WinForms.Papel
{
    public partial class ucCadastroEmail : SbControleOperacoesBasicas
    {
        #region Propriedades
        public String Email { get { return txtEmail.Text; } set { txtEmail.Text = value; } }
        /// <summary>
        /// The combo holds the ETipoEmail values passed in through TipoEmailDisponiveis, so
        /// SelectedItem is cast back to that enum.
        /// </summary>
        public ETipoEmail TipoEmailSelecionado { get { return (ETipoEmail)cbTipoEmail.SelectedItem; } set { cbTipoEmail.SelectedItem = value; } }
        public Boolean RecebeDocumentos { get { return chkRecebeDocumentos.Checked; } set { chkRecebeDocumentos.Checked = value; } }
        public String DescricaoEmail { get { return txtDescricaoEmail.Text; } set { txtDescricaoEmail.Text = value; } }
        #endregion

        #region Construtores
        public ucCadastroEmail()
        {
            InitializeComponent();
        }
        #endregion

        #region Interface

        public IList<IEmail> Emails
        {
            set
            {
                // This replaces the designer's binding source. Column generation is off, so only
                // the five designed columns appear, each bound by its property name.
                gridEmail.DataSource = value;
            }
        }

        public IList<ETipoEmail> TipoEmailDisponiveis
        {
            set
            {
                cbTipoEmail.DataSource = value;
            }
        }

        #endregion


        public void Apresentar()
        {
            Show();
        }

        /// <summary>
        /// Retorna o Email</br>
        /// 
        /// Se não há um email selecionado, retorna nulo
        /// </summary>
        public IEmail EmailClienteSelecionado
        { 
            get 
            {
                try
                {
                    // Any exception, such as having no current row when the grid is empty, makes
                    // this getter return null.
                    return (IEmail)gridEmail.CurrentRow.DataBoundItem;
                }
                catch(Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Every cell click, header clicks included, casts the inherited Controlador to the email
        /// controller and asks it to show the selected item.
        /// </summary>
        private void gridEmail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //Fica responsavel por apresentar a informação automaticamente na tela
            ((GalraRex.Controle.Interfaces.Controladores.Papel.IControladorEmail)Controlador).ApresenteItemSelecionadoNaGridNaTela();
        }
    }
}
