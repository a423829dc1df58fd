/*
 * Edits a schedule of a seller's visit to a customer on a form that overrides its base class's
 * hooks. PreencherTela copies a loaded AgendaVisita into the controls and keeps its integration
 * state and mobility id in two fields. PreencherDominioProblema builds a fresh AgendaVisita from
 * the controls, those two fields and the logged-in company. The seller combo must be filled on
 * Load before IniciarTela runs, because sellers are matched against its items.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ForcaDeVendas.CIH_WinForms.Consultas;
using ForcaDeVendas.CIH_WinForms.Views;
using ForcaDeVendas.Controle.Cadastros;
using ForcaDeVendas.Controle.Recursos;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.DominioProblema.Views;
using JalteTia.Seguranca.Contexto;

namespace ForcaDeVendas.CIH_WinForms.Cadastros
{
    /// <summary>
    /// Agenda de visitas: o vendedor, o cliente e a data em que o vendedor deve visitá-lo.
    /// </summary>
    public partial class FormAgendaVisita : FormCadastro
    {
        /// <summary>
        /// Kept from the loaded visit, so that editing it keeps where it came from; a new visit is
        /// made on the ERP side.
        /// </summary>
        private ESituacaoIntegracao _situacaoIntegracao;
        /// <summary>
        /// Carried from the loaded record into the rebuilt entity; reset to 0 whenever the fields
        /// are cleared.
        /// </summary>
        private long _idMobilidade;

        /// <summary>
        /// Ties this form to the visit-schedule record type, a CRUD view over its buttons and the
        /// visit controller.
        /// </summary>
        public FormAgendaVisita(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Normal)
        {
            InitializeComponent();
            TipoCadastro = ETipoCadastro.Cadastro_Agenda_Visita;
            View = ObterView(tipoChamada);
            Controlador = new ControladorAgendaVisita();
        }

        /// <summary>
        /// Hands the base class the form's command buttons, F-key labels and code box, so the view
        /// can drive them.
        /// </summary>
        private ViewCadastro ObterView(ETipoChamadaCadastro tipoChamada)
        {
            ViewCRUD view = new ViewCRUD();
            view.TipoChamada = tipoChamada;
            view.bPesquisar = bPesquisar;
            view.bInserir = bInserir;
            view.bAlterar = bAlterar;
            view.bExcluir = bExcluir;
            view.bCancelar = bCancelar;
            view.bSalvar = bSalvar;
            view.bSair = bSair;
            view.lblF1 = lblF1;
            view.lblF2 = lblF2;
            view.lblF3 = lblF3;
            view.lblF4 = lblF4;
            view.lblF5 = lblF5;
            view.lblF6 = lblF6;
            view.lblF7 = lblF7;
            view.lblF8 = lblF8;
            view.txtCodigo = txtCodigo;
            return view;
        }

        /// <summary>
        /// The code box and the customer code and name boxes stay disabled, so the customer can
        /// only change through the lookup button.
        /// </summary>
        public override void AtivarEdicaoCampos(bool ativar)
        {
            txtDescricao.Enabled = ativar;
            cboVendedor.Enabled = ativar;
            bPesquisarCliente.Enabled = ativar;
            dtpDataHoraAgendada.Enabled = ativar;
            dtpDataHoraVisita.Enabled = ativar;
            txtObservacoes.Enabled = ativar;
            if (ativar)
                txtDescricao.Focus();
        }

        public override void LimparCampos()
        {
            // Kept numeric because PreencherDominioProblema parses it with long.Parse; the same
            // holds for the customer code below.
            txtCodigo.Text = "0";
            txtDescricao.Text = "";
            cboVendedor.SelectedIndex = -1;
            txtCodigoCliente.Text = "0";
            txtRazaoSocialCliente.Text = "";
            dtpDataHoraAgendada.Value = DateTime.Now;
            dtpDataHoraVisita.Value = DateTime.Now;
            txtObservacoes.Text = "";
            // Resets the carried state so a new record does not inherit the values of the record
            // shown before it.
            _situacaoIntegracao = ESituacaoIntegracao.ImportadoERPMDW;
            _idMobilidade = 0;
        }

        public override void PreencherTela(object objeto)
        {
            if (objeto != null)
            {
                var agenda = (AgendaVisita)objeto;
                CodigoCadastro = agenda.Codigo;
                txtCodigo.Text = agenda.Codigo.ToString();
                txtDescricao.Text = agenda.Descricao;
                // Matches by Codigo because the combo holds the Vendedor objects loaded on Load,
                // not the record's own instance; with no match the selection is cleared to null.
                cboVendedor.SelectedItem = cboVendedor.Items.Cast<Vendedor>().FirstOrDefault(v => v.Codigo == agenda.Vendedor.Codigo);
                txtCodigoCliente.Text = agenda.Cliente.Codigo.ToString();
                txtRazaoSocialCliente.Text = agenda.Cliente.Pessoa.RazaoSocial;
                // A date below the picker's MinDate, such as DateTime.MinValue, is skipped because
                // assigning it would throw; the picker then keeps its previous value.
                if (agenda._dataHoraAgendada >= dtpDataHoraAgendada.MinDate) dtpDataHoraAgendada.Value = agenda._dataHoraAgendada;
                if (agenda._dataHoraVisita >= dtpDataHoraVisita.MinDate) dtpDataHoraVisita.Value = agenda._dataHoraVisita;
                txtObservacoes.Text = agenda.Observacoes;
                _situacaoIntegracao = agenda.SituacaoIntegracao;
                _idMobilidade = agenda.IdMobilidade;
            }
        }

        public override object PreencherDominioProblema()
        {
            AgendaVisita agenda = new AgendaVisita();
            agenda.Codigo = long.Parse(txtCodigo.Text);
            agenda.Descricao = txtDescricao.Text;
            // With no seller chosen an empty Vendedor is stored instead of null.
            agenda.Vendedor = (cboVendedor.SelectedItem as Vendedor) ?? new Vendedor();
            agenda.Cliente.Codigo = long.Parse(txtCodigoCliente.Text);
            agenda.Cliente.Pessoa.RazaoSocial = txtRazaoSocialCliente.Text;
            // The company is not on the screen and is always read from the session item
            // "EmpresaLogada".
            agenda.Empresa.Codigo = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo;
            agenda._dataHoraAgendada = dtpDataHoraAgendada.Value;
            agenda._dataHoraVisita = dtpDataHoraVisita.Value;
            agenda.Observacoes = txtObservacoes.Text;
            agenda.SituacaoIntegracao = _situacaoIntegracao;
            agenda.IdMobilidade = _idMobilidade;
            return agenda;
        }

        /// <summary>
        /// The customer is chosen in the generic lookup and read by its code.
        /// </summary>
        private void bPesquisarCliente_Click(object sender, EventArgs e)
        {
            using (FormConsultaGenerica consulta = new FormConsultaGenerica(ETipoCadastro.Cadastro_Cliente))
            {
                consulta.ShowDialog(this);
                // A selected code of 0 leaves the current customer unchanged.
                if (consulta.CodigoSelecionado != 0)
                {
                    // The full customer is read again by code, so the name comes from the stored
                    // record and not from the lookup grid.
                    Cliente cliente = (Cliente)new ControladorCadCliente().Pesquisar(consulta.CodigoSelecionado);
                    if (cliente != null)
                    {
                        txtCodigoCliente.Text = cliente.Codigo.ToString();
                        txtRazaoSocialCliente.Text = cliente.RazaoSocial;
                    }
                }
            }
        }

        private void FormAgendaVisita_Load(object sender, EventArgs e)
        {
            // Filled before IniciarTela, so PreencherTela can find the record's seller among the
            // combo's items.
            cboVendedor.Items.AddRange(new ControladorCadVendedor().ObterListaDeVendedores().ToArray());
            IniciarTela();
        }
    }
}
