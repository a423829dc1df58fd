/*
 * DevExpress XtraUserControl that implements IOperacoesTela with every operation as an empty
 * virtual method. Subclasses override only what they support, and any operation left alone does
 * nothing when called. InitializeComponent only sets Name.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using JalteTia.Apresentacao.Interfaces;


using System.Drawing.Drawing2D;

namespace JalteTia.Apresentacao.Win
{
    public class SbXtraControl : XtraUserControl, IOperacoesTela
    {
        #region IOperacoesBasicas Membros

        /// <summary>
        /// Empty default; override to support this operation.
        /// </summary>
        public virtual void Novo()
        {
        }

        public virtual void Editar()
        {
        }

        public virtual void Alterar()
        {
        }

        public virtual void Excluir()
        {
        }

        public virtual void Cancelar()
        {
        }

        public virtual void Pesquisar()
        {
        }

        public virtual void Salvar()
        {
        }

        public virtual void Imprimir()
        {
        }

        public virtual void AlterarCondicaoEdicao(bool valor)
        {
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            // 
            // SbXtraControl
            // 
            this.Name = "SbXtraControl";
            base.ResumeLayout(false);
        }

        #endregion
    }

}
