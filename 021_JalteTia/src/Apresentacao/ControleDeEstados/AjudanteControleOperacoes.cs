/*
 * Runs screen operations in a fixed order. First the state visitor is applied to the panel's
 * status, and then the call is passed on to the controller. Either step is skipped when PnlBase or
 * Controlador is null. Novo also clears the ISBControle children in between. AlterarCondicaoEdicao
 * switches Habilitado on the controls, descending into grouping controls. Ajudado must be set
 * before Novo or AlterarCondicaoEdicao, since both read its Controls without a null check.
 * Visitante is passed to AceiteVisita as it stands.
 */
using System;
using System.Windows.Forms;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;

namespace JalteTia.Apresentacao.ControleDeEstados
{
    public class AjudanteControleOperacoes
    {
        private VisitanteAbstratoEstadosApresetacao _visitante;
        private IControladorAbstratoApresentacao _controlador;
        private IControladoPorEstados _pnlBase;
        private IAgrupador _ajudado;

        public IControladorAbstratoApresentacao Controlador {
            get { return _controlador; }
            set { _controlador = value; }
        }

        public VisitanteAbstratoEstadosApresetacao Visitante {
            get { return _visitante; }
            set { _visitante = value; }
        }

        public IControladoPorEstados PnlBase {
            get { return _pnlBase; }
            set { _pnlBase = value; }
        }

        public IAgrupador Ajudado {
            get { return _ajudado; }
            set { _ajudado = value; }
        }

        /// <summary>
        /// Only direct children of Ajudado are cleared. Controls nested inside grouping controls
        /// are not reached.
        /// </summary>
        private void LimpaDados() {
            foreach (Control c in Ajudado.Controls){
                if ((c is ISBControle))
                    ((ISBControle)c).Limpar();
            }
        }

        /// <summary>
        /// The order is status visit, then clearing, then controller. The visitor sees the status
        /// before the fields are emptied, and the controller's Novo runs on the cleared controls.
        /// </summary>
        public virtual void Novo() {
            if (PnlBase != null) PnlBase.StatusAtual.AceiteVisita(_visitante);
            LimpaDados();
            if (Controlador!=null) Controlador.Novo();
        }

        public virtual void Editar() {
            if (PnlBase != null) PnlBase.StatusAtual.AceiteVisita(_visitante);
            if (Controlador != null) Controlador.Editar();
        }

        public virtual void Alterar() {
            if (PnlBase != null) PnlBase.StatusAtual.AceiteVisita(_visitante);
            if (Controlador != null) Controlador.Alterar();
        }

        public virtual void Excluir() {
            if (PnlBase != null) PnlBase.StatusAtual.AceiteVisita(_visitante);
            if (Controlador != null) Controlador.Excluir();
        }

        /// <summary>
        /// The only operation that visits StatusAnterior instead of StatusAtual. The visitor acts
        /// on the earlier status before the controller cancels.
        /// </summary>
        public virtual void Cancelar() {
            if (PnlBase != null) PnlBase.StatusAnterior.AceiteVisita(_visitante);
            if (Controlador != null) Controlador.Cancelar();
        }

        public virtual void Pesquisar() {
            if (PnlBase != null) PnlBase.StatusAtual.AceiteVisita(_visitante);
            if (Controlador != null) Controlador.Pesquisar();
        }

        public virtual void Salvar() {
            if (PnlBase != null) PnlBase.StatusAtual.AceiteVisita(_visitante);
            if (Controlador != null) Controlador.Salvar();
        }

        public void Imprimir(){
            if (PnlBase != null) PnlBase.StatusAtual.AceiteVisita(_visitante);
            if (Controlador != null) Controlador.Imprimir();
        }

        /// <summary>
        /// A direct child that is both ISBControle and IAgrupador gets Habilitado set and is then
        /// passed to the recursive step. For example, a group whose Habilitavel is false still gets
        /// its own flag, but its children stay untouched.
        /// </summary>
        public virtual void AlterarCondicaoEdicao(Boolean valor) {
            foreach (Control c in _ajudado.Controls)
            {
                if (c is ISBControle) ((ISBControle)c).Habilitado = valor;
                if (c is IAgrupador) AlteraCondicaoEdicaoRecursivo(c, valor);
            }
        }

        /// <summary>
        /// Descends only into a control that is ISBControle, IAgrupador and Habilitavel at once.
        /// Below this level, an ISBControle child is set but not descended into. A child group that
        /// is not an ISBControle fails this entry check, so its children are left unchanged.
        /// </summary>
        private void AlteraCondicaoEdicaoRecursivo(Control control, Boolean valor) {
            if(control is ISBControle && control is IAgrupador && ((ISBControle)control).Habilitavel){
                foreach (Control e in control.Controls) {
                    if (e is ISBControle) ((ISBControle)e).Habilitado = valor;
                    else if (e is IAgrupador) AlteraCondicaoEdicaoRecursivo(e, valor);
                }
            }
        }
    }
}
