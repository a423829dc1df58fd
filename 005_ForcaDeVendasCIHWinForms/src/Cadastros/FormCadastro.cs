using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using ForcaDeVendas.Controle.Interfaces;
using GalraRex.DominioProblema.Views;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.Utilitarios;
using ForcaDeVendas.CIH_WinForms.Consultas;

namespace ForcaDeVendas.CIH_WinForms.Cadastros
{
    /// <summary>
    /// FormCadastro
    /// Classe Base para todos os Cadastros do projeto
    /// </summary>
    public class FormCadastro : MetroForm
    {
        /// <summary>
        /// Controlador da tela
        /// </summary>
        protected IControladorGenerico Controlador;

        /// <summary>
        /// Tipo do Cadastro
        /// </summary>
        protected ETipoCadastro TipoCadastro;

        /// <summary>
        /// Codigo do Cadastro
        /// </summary>
        public Int64 CodigoCadastro = 0;

        /// <summary>
        /// Classe gerenciadora de estado da tela
        /// </summary>
        public ViewCadastro View { get; set; }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        protected FormCadastro() 
        {
            InitializeComponent();
        }

        // <summary>
        // Metodos Virtuais que devem ser implementados na Classe Filho
        // </summary>
        //
        /// <summary>
        /// Metodo virtual para ativar a edição dos campos para inserção e alteração
        /// </summary>
        public virtual void AtivarEdicaoCampos(bool ativar) { }
        
        /// <summary>
        /// Metodo virtual para limpar os campos
        /// </summary>
        public virtual void LimparCampos() { }

        /// <summary>
        /// Metodo virtual para Montar o dominio problema a partir da View
        /// </summary>
        public virtual Object PreencherDominioProblema() { return null; }

        /// <summary>
        /// Metodo virtual para Montar a View a partir do dominio problema
        /// </summary>
        public virtual void PreencherTela(Object objeto) { }

        // <summary>
        // Metodos gerenciadores da funçâo da Tela de cadastro
        // </summary>
        //
        /// <summary>
        /// Ativa próximo estado de edição da tela, permitindo a inserção ou alteração
        /// </summary>
        protected void AtivarModoEdicao(bool ativar, bool limparCampos)
        {
            // The F-key labels copy the visibility of their buttons, so this must run after the
            // caller has set the buttons; calling it first would leave the labels showing the
            // previous state.
            this.View.bSair.Visible = true;
            this.View.lblF1.Visible = this.View.bPesquisar.Visible;
            this.View.lblF2.Visible = this.View.bInserir.Visible;
            this.View.lblF3.Visible = this.View.bAlterar.Visible;
            this.View.lblF4.Visible = this.View.bExcluir.Visible;
            this.View.lblF5.Visible = this.View.bCancelar.Visible;
            this.View.lblF6.Visible = this.View.bSalvar.Visible;
            this.View.lblF8.Visible = this.View.bSair.Visible;

            // Fields are enabled or disabled before clearing, so LimparCampos in the child class
            // sees the fields already in the new state.
            AtivarEdicaoCampos(ativar);
            if (limparCampos) this.LimparCampos();
        }

        /// <summary>
        /// Inicia a Tela, no modo aguardar
        /// </summary>
        protected void IniciarTela()
        {
            this.View.bPesquisar.Visible = true;
            this.View.bInserir.Visible = true;
            this.View.bAlterar.Visible = false;
            this.View.bExcluir.Visible = false;
            this.View.bCancelar.Visible = false;
            this.View.bSalvar.Visible = false;
            // Resting state: only search and insert are offered, the fields are locked and
            // cleared.
            this.AtivarModoEdicao(false, true);
        }

        /// <summary>
        /// Conceitua o evento de inclusão
        /// </summary>
        public void Inserir()
        {
            this.ConceitoInclusaoOuAlteracao();
            // Inserting clears the fields and alterar keeps them, because alterar edits the record
            // already loaded by Pesquisar.
            this.AtivarModoEdicao(true, true);
        }

        /// <summary>
        /// Conceitua o evento de alteração
        /// </summary>
        public void Alterar()
        {
            this.ConceitoInclusaoOuAlteracao();
            this.AtivarModoEdicao(true, false);
        }
        
        /// <summary>
        /// Conceitua inclusão e alteração
        /// </summary>
        private void ConceitoInclusaoOuAlteracao()
        {
            this.View.bPesquisar.Visible = false;
            this.View.bInserir.Visible = false;
            this.View.bAlterar.Visible = false;
            this.View.bExcluir.Visible = false;
            this.View.bCancelar.Visible = true;
            this.View.bSalvar.Visible = true;
        }

        /// <summary>
        /// Cancela a ação
        /// </summary>
        public void Cancelar()
        {
            this.IniciarTela();
        }

        // <summary>
        // Métodos de ação que por seu valor conceitual 
        // não pode ser implementado em outros objetos
        // </summary>
        //
        /// <summary>
        /// Método de Pesquisar
        /// </summary>
        protected void Pesquisar(Object sender, EventArgs e)
        {
            
            FormConsultaGenerica cfg = new FormConsultaGenerica(TipoCadastro);
            cfg.ShowDialog(this);
            // A code of 0 means the dialog closed with nothing selected; the screen is then left
            // in the state it was in.
            if (cfg.CodigoSelecionado != 0)
            {
                // The controller result goes straight to the child class's PreencherTela, which
                // receives whatever the controller returns for that code.
                this.PreencherTela(this.Controlador.Pesquisar(cfg.CodigoSelecionado));
                this.View.bPesquisar.Visible = true;
                this.View.bInserir.Visible = false;
                this.View.bAlterar.Visible = true;
                this.View.bExcluir.Visible = true;
                this.View.bCancelar.Visible = true;
                this.View.bSalvar.Visible = false;

                // After loading, the fields stay read-only and keep their values until Alterar is
                // chosen.
                this.AtivarModoEdicao(false,false);
            }
            // ShowDialog does not dispose the form when it closes, so it is disposed here once the
            // selected code has been read.
            cfg.Dispose();
        }

        /// <summary>
        /// Método de Inserir
        /// </summary>
        protected void Inserir(Object sender, EventArgs e)
        {
            this.Inserir();
        }

        /// <summary>
        /// Método de Alterar
        /// </summary>
        protected void Alterar(Object sender, EventArgs e)
        {
            this.Alterar();
        }

        /// <summary>
        /// Método de Excluir
        /// </summary>
        protected void Excluir(Object sender, EventArgs e)
        {
            if (UtilitarioMensagens.MostrarQuestionamento(this, "Exclusão de Registro", "Deseja realmente excluir o registro?"))
            {
                // Deletion uses CodigoCadastro, so the child class must set it when a record is
                // loaded; it starts at 0.
                JalteTia.DominioProblema.Retorno q = Controlador.Excluir(this.CodigoCadastro);
                if (q.Status == true)
                {
                    UtilitarioMensagens.MostrarMensagemInformativa(this, "Registro excluido com sucesso!");
                    // After a successful delete only the fields are cleared; the button state is
                    // not reset here.
                    this.LimparCampos();
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemErro(this, "Registro não excluido! Erro: " + q.Mensagem);
                }
            }
        }

        /// <summary>
        /// Cancela a transação
        /// </summary>
        protected void Cancelar(Object sender, EventArgs e)
        {
            // Cancelling discards typed values, so the user is asked first; the public Cancelar
            // skips this prompt.
            if (UtilitarioMensagens.MostrarQuestionamento(this, "Cancelamento de registro", "Deseja realmente cancelar o lançamento do registro?"))
                this.Cancelar();
        }

        /// <summary>
        /// Método de Salvar
        /// </summary>
        protected void Salvar(Object sender, EventArgs e)
        {
            // The object built by the child class is validated first; nothing is saved when
            // VerificarCampos returns Status false.
            Object obj = PreencherDominioProblema();
            JalteTia.DominioProblema.Retorno q = this.Controlador.VerificarCampos(obj);
            if (q.Status == true) //Verifica se os campos da tela são válidos
            {
                //Define qual tipo de Método chamar, no caso somente o de Salvar irá ser conceituado
                if (this.View.TipoChamada == ETipoChamadaCadastro.Salvar)
                {
                    //chamada do método salvar, passando o objeto montado para ser salvo
                    JalteTia.DominioProblema.Retorno r = this.Controlador.Salvar(obj);
                    if (r.Status == true)
                    {
                        UtilitarioMensagens.MostrarMensagemInformativa(this, "Registro salvo com sucesso!");
                        // After saving, Cancelar returns the screen to the resting state and
                        // clears the fields, so no confirmation is asked on this path.
                        this.Cancelar();
                    }
                    else
                    {
                        // On failure the screen stays in edit mode with the typed values kept so
                        // the user can correct and retry.
                        UtilitarioMensagens.MostrarMensagemErro(this, "Registro não foi salvo! Erro: " + r.Mensagem);
                    }
                }
            }
            else //se der false da indicação que o valor do campo de formulário esta incorreta
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, q.Mensagem);
            }
        }

        /// <summary>
        /// Método de Sair do formulário
        /// </summary>
        protected void Sair(Object sender, EventArgs e)
        {
            // Disposing closes the form and releases its controls; nothing is saved.
            this.Dispose();
        }

        /// <summary>
        /// Método de tratamento de evento KeyDown
        /// </summary>
        private void FormCadastro_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees every key before the
            // focused control; Enter moves forward and Shift+Enter moves back, and suppressing the
            // key stops the control from also receiving it.
            if (e.KeyCode == Keys.Return) //Tratamento de delocamento como um Tab
            {
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
                e.SuppressKeyPress = e.Handled = true;
            }
            if (e.KeyCode == Keys.Escape) //Tratamento de deslocamento reverso como um Shift+Tab
            {
                // Escape moves backward and Shift+Escape moves forward, the opposite of Enter, so
                // pressing Escape reverses a step taken with Enter.
                this.SelectNextControl(this.ActiveControl, e.Shift, true, true, true);
                e.SuppressKeyPress = e.Handled = true;
            }
            // The function keys call the handlers directly, whatever button is visible, so each
            // handler runs even when its button is hidden in the current state.
            switch (e.KeyCode)
            {
                case Keys.F1: this.Pesquisar(sender, e); break;
                case Keys.F2: this.Inserir(sender, e); break;
                case Keys.F3: this.Alterar(sender, e); break;
                case Keys.F4: this.Excluir(sender, e); break;
                case Keys.F5: this.Cancelar(sender, e); break;
                case Keys.F6: this.Salvar(sender, e); break;
                case Keys.F7: break;
                // F8 disposes the form directly, the same as Sair, with no confirmation.
                case Keys.F8: this.Dispose(); break;
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.KeyPreview = true;
            this.Name = "FormCadastro";
            this.Text = "FormCadastro";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCadastro_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
