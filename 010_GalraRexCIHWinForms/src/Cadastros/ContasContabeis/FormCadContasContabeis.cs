/*
 * Holds the accounting-account form that plugs into the FormCadastro base class. The constructor
 * gives the base a controller, the incoming entity, and this form's buttons, key labels and code
 * box. The class then overrides base hooks: LimparCampos resets the controls, VerificarCampos
 * validates them, ObterObjetoTela builds a ContaContabil from them, and PreencherTela writes one
 * back. The Esquema list is the shared state: it is reset on clear, replaced on fill, handed to
 * the scheme dialog, and attached to the object that is built. The account box takes its mask from
 * the controller, leaving it recalculates the check digit, and Gerar proposes the next number.
 */
using MetroFramework.Forms;
using GalraRex.Controle.Controladores.Cadastros.ContasContabeis;
using GalraRex.DominioProblema.Cadastros;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using GalraRex.DominioProblema.Views;

namespace GalraRex.CIH_WinForms.Cadastros.ContasContabeis
{
    public partial class FormCadContasContabeis : FormCadastro
    {
        /// <summary>
        /// LimparCampos replaces this with an empty list and PreencherTela with the loaded
        /// account's list. The same reference is passed to the scheme dialog and assigned to the
        /// built ContaContabil.
        /// </summary>
        List<EsquemaCentrosCusto> Esquema;

        public FormCadContasContabeis(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Padrao, ContaContabil entidade = null)
        {
            InitializeComponent();

            TipoCadastro = DominioProblema.Consultas.ETipoCadastro.ContaContabil;
            Controlador = new ControladorContaContabil();
            this.Entidade = entidade;
            IdentificadorString = true;
            this.CodigoMascarado = true;
            // The base fields and the mask are set before IniciarTela runs, so that call works
            // with this form's own controls.
            PreencherComponentesPai();
            DefinirMascaraConta();

            IniciarTela();
        }

        private void PreencherComponentesPai()
        {
            // The masked account box becomes the base's code field. txtCodigo gets a TextBox
            // created here, which is not added to any panel.
            this.txtCodigoMascarado = txtConta;
            this.txtCodigo = new System.Windows.Forms.TextBox();
            base.bPesquisar = bPesquisar;
            base.bInserir = bInserir;
            base.bAlterar = bAlterar;
            base.bExcluir = bExcluir;
            base.bCancelar = bCancelar;
            base.bSalvar = bSalvar;
            base.bImprimir = bImprimir;
            base.bSair = bSair;
            base.lblF1 = lblF1;
            base.lblF2 = lblF2;
            base.lblF3 = lblF3;
            base.lblF4 = lblF4;
            base.lblF5 = lblF5;
            base.lblF6 = lblF6;
            base.lblF7 = lblF7;
            base.lblF8 = lblF8;
        }

        /// <summary>
        /// txtDigito is read-only, so apart from clearing and loading, this handler is how the
        /// digit changes.
        /// </summary>
        private void txtConta_Leave(object sender, EventArgs e)
        {
            CalcularDigito();
        }

        private void bEsquemaCentrosCusto_Click(object sender, EventArgs e)
        {
            AbrirEsquemaCentrosCusto();
        }

        private void BGerarNumero_Click(object sender, EventArgs e)
        {
            GerarNumeroConta();
        }

        private void bPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar(sender, e);
        }

        private void bInserir_Click(object sender, EventArgs e)
        {
            Inserir(sender, e);
        }

        private void bAlterar_Click(object sender, EventArgs e)
        {
            Alterar(sender, e);
        }

        private void bExcluir_Click(object sender, EventArgs e)
        {
            Excluir(sender, e);
        }

        private void bCancelar_Click(object sender, EventArgs e)
        {
            Cancelar(sender, e);
        }

        private void bSalvar_Click(object sender, EventArgs e)
        {
            Salvar(sender, e);
        }

        private void bImprimir_Click(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Sair(sender, e);
        }

        /// <summary>
        /// Enables or disables every data control together. In Alteracao mode the account number
        /// and Gerar stay disabled whatever ativar is, so an existing account's number cannot be
        /// edited.
        /// </summary>
        protected override void AtivarEdicaoCampos(bool ativar)
        {
            txtContaReduzida.Enabled =
            chkInativo.Enabled =
            chkBalanceteAnalitico.Enabled =
            cboSinteticoAnalitico.Enabled =
            chkExigeDadosPessoa.Enabled = ativar;

            if (ModoTela == EModoTela.Alteracao)
            {
                txtConta.Enabled =
                bGerarNumero.Enabled = false;
            }
            else
            {
                txtConta.Enabled =
                bGerarNumero.Enabled = ativar;
            }

            // One chained assignment that gives ativar to the rest of the first tab, every
            // referenced-account control, and the scheme button.
            txtDigito.Enabled =
            cboNatureza.Enabled =
            cboTipo.Enabled =
            txtDescricao.Enabled =

            cboSinteticoAnaliticoReferenciada.Enabled =
            txtContaReduzidaReferenciada.Enabled =
            txtContaReferenciada.Enabled =
            txtDigitoReferenciada.Enabled =
            cboNaturezaReferenciada.Enabled =
            cboGrupoContaReferenciada.Enabled =
            txtDataInclusaoReferenciada.Enabled =
            txtNivelReferenciada.Enabled =
            txtContaReferenciadaRFB.Enabled =
            txtDescricaoReferenciada.Enabled =

            bEsquemaCentrosCusto.Enabled = ativar;
        }

        /// <summary>
        /// Defaults: short code and digits "0", level "1", the date set to now, and each combo set
        /// to its first item (Sintético, C, "C - Receitas", "01 - Ativo").
        /// </summary>
        protected override void LimparCampos()
        {
            txtContaReduzida.Text = "0";
            chkInativo.Checked = false;
            chkBalanceteAnalitico.Checked = false;
            chkExigeDadosPessoa.Checked = false;
            cboSinteticoAnalitico.SelectedIndex = 0;
            txtConta.Text = "";
            txtDigito.Text = "0";
            cboNatureza.SelectedIndex = 0;
            cboTipo.SelectedIndex = 0;
            txtDescricao.Text = "";

            cboSinteticoAnaliticoReferenciada.SelectedIndex = 0;
            txtContaReduzidaReferenciada.Text = "0";
            txtContaReferenciada.Text = "";
            txtDigitoReferenciada.Text = "0";
            cboNaturezaReferenciada.SelectedIndex = 0;
            cboGrupoContaReferenciada.SelectedIndex = 0;
            txtDataInclusaoReferenciada.Value = DateTime.Now;
            txtNivelReferenciada.Text = "1";
            txtContaReferenciadaRFB.Text = "";
            txtDescricaoReferenciada.Text = "";

            // A new list, so a new record does not carry over the previous account's schemes.
            Esquema = new List<EsquemaCentrosCusto>();
        }

        /// <summary>
        /// Returns the first failing rule as a Retorno carrying its message, or Retorno(true) when
        /// every check passes.
        /// </summary>
        protected override Retorno VerificarCampos()
        {
            // The short code is mandatory and numeric for every account type.
            if (txtContaReduzida.Text == "") return new Retorno(false, "A conta reduzida deve ser informada!");
            else if (!UtilitarioNumerico.IsNumeric(txtContaReduzida.Text)) return new Retorno(false, "A conta reduzida deve ser numérica!");
            if (txtConta.Text == "") return new Retorno(false, "A conta deve ser informada!");
            // Text is unmasked (ExcludePromptAndLiterals), so the lookup uses digits only. For
            // example, a mask of "9.9.99" filled as 1.2.03 is looked up as "1203". Outside
            // Alteracao, any account found means the number is a duplicate.
            object conta = Controlador.Obter(txtConta.Text);
            if (!Alteracao && conta != null) return new Retorno(false, "A conta informada já existe!");
            else if (txtDigito.Text == "") return new Retorno(false, "O digito deve ser informado!");
            else if (txtDescricao.Text == "") return new Retorno(false, "A descrição deve ser informada!");
            // These three fields must be non-empty and numeric because ObterObjetoTela parses each
            // one with long.Parse.
            if (txtContaReduzidaReferenciada.Text == "" || !UtilitarioNumerico.IsNumeric(txtContaReduzidaReferenciada.Text)) return new Retorno(false, "A conta reduzida referenciada deve ser numérica!");
            if (txtDigitoReferenciada.Text == "" || !UtilitarioNumerico.IsNumeric(txtDigitoReferenciada.Text)) return new Retorno(false, "O dígito referenciado deve ser numérico!");
            if (txtNivelReferenciada.Text == "" || !UtilitarioNumerico.IsNumeric(txtNivelReferenciada.Text)) return new Retorno(false, "O nível deve ser numérico!");
            return new Retorno(true);
        }

        protected override object ObterObjetoTela()
        {
            ContaContabil conta = new ContaContabil();

            // The field is read-only and cleared to "0". Its numeric check in VerificarCampos runs
            // for every account type.
            conta.ContaReduzida = long.Parse(txtContaReduzida.Text);
            if (chkInativo.Checked) conta.Inativo = 1;
            else conta.Inativo = 0;
            if (chkBalanceteAnalitico.Checked) conta.Balancete = 1;
            else conta.Balancete = 0;
            // ContaMestre is 0 for Analítico and 1 for anything else. PreencherTela maps it back
            // the opposite way.
            if (cboSinteticoAnalitico.Text == "Analítico") conta.ContaMestre = 0;
            else conta.ContaMestre = 1;
            conta.Conta = txtConta.Text;
            conta.Digito = txtDigito.Text;
            conta.Natureza = cboNatureza.Text;
            // Keeps only the code letter, for example "D - Despesas" becomes "D".
            conta.TipoConta = cboTipo.Text.Substring(0, 1);
            conta.Nome = txtDescricao.Text;

            // Sintético becomes "S" and Analítico becomes "A".
            conta.TipoContaContabilidade = cboSinteticoAnaliticoReferenciada.Text.Substring(0, 1);
            conta.ContaReduzidaContabilidade = long.Parse(txtContaReduzidaReferenciada.Text);
            conta.ContaContabilidade = txtContaReferenciada.Text;
            conta.DigitoContabilidade = long.Parse(txtDigitoReferenciada.Text);
            conta.NaturezaContabilidade = cboNaturezaReferenciada.Text;
            // Keeps the two-digit group, for example "05 - Contas de Compensação" becomes "05".
            conta.GrupoContaContabilidade = cboGrupoContaReferenciada.Text.Substring(0, 2);
            conta.DataInclusaoContabilidade = txtDataInclusaoReferenciada.Value;
            conta.NivelContabilidade = long.Parse(txtNivelReferenciada.Text);
            conta.ContaReferenciadaRFB = txtContaReferenciadaRFB.Text;
            conta.NomeContabilidade = txtDescricaoReferenciada.Text;

            conta.EsquemasCentrosCusto = Esquema;

            conta.ExigeDadosPessoa = chkExigeDadosPessoa.Checked;

            return conta;
        }

        protected override void PreencherTela(object entidade)
        {
            ContaContabil conta = (ContaContabil)entidade;

            txtContaReduzida.Text = conta.ContaReduzida.ToString();
            chkInativo.Checked = conta.Inativo == 1;
            chkBalanceteAnalitico.Checked = conta.Balancete == 1;
            // Any ContaMestre other than 1 shows as Analítico.
            if (conta.ContaMestre == 1) cboSinteticoAnalitico.SelectedIndex = 0;
            else cboSinteticoAnalitico.SelectedIndex = 1;
            txtConta.Text = conta.Conta;
            txtDigito.Text = conta.Digito;
            cboNatureza.Text = conta.Natureza;
            // The stored letter is matched against item prefixes. An unmatched letter selects
            // index 0.
            cboTipo.SelectedIndex = ObterIndiceTipoConta(conta.TipoConta);
            txtDescricao.Text = conta.Nome;

            // Only "S" selects Sintético. Any other value, including null, shows as Analítico.
            if (conta.TipoContaContabilidade == "S") cboSinteticoAnaliticoReferenciada.SelectedIndex = 0;
            else cboSinteticoAnaliticoReferenciada.SelectedIndex = 1;
            txtContaReduzidaReferenciada.Text = conta.ContaReduzidaContabilidade.ToString();
            txtContaReferenciada.Text = conta.ContaContabilidade;
            txtDigitoReferenciada.Text = conta.DigitoContabilidade.ToString();
            cboNaturezaReferenciada.Text = conta.NaturezaContabilidade;
            cboGrupoContaReferenciada.SelectedIndex = ObterIndiceGrupoConta(conta.GrupoContaContabilidade);
            // Setting a DateTimePicker Value below MinDate throws, so a date at or below MinDate
            // (for example an unset DateTime) leaves the picker at its previous value.
            if (conta.DataInclusaoContabilidade > txtDataInclusaoReferenciada.MinDate) 
                txtDataInclusaoReferenciada.Value = conta.DataInclusaoContabilidade;
            txtNivelReferenciada.Text = conta.NivelContabilidade.ToString();
            txtContaReferenciadaRFB.Text = conta.ContaReferenciadaRFB;
            txtDescricaoReferenciada.Text = conta.NomeContabilidade;

            // Uses the entity's own list, so dialog edits change that list.
            Esquema = conta.EsquemasCentrosCusto;

            chkExigeDadosPessoa.Checked = conta.ExigeDadosPessoa;
        }

        private void DefinirMascaraConta()
        {
            ControladorContaContabil controlador = (ControladorContaContabil)Controlador;
            // The mask only shapes input. Text still returns the digits without literals or prompt
            // characters.
            txtConta.Mask = controlador.ObterMascaraPadrao();
            // Set again after the mask: Mono drops the designer's format when the mask changes.
            txtConta.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
        }

        /// <summary>
        /// Runs only when the unmasked text is non-empty and numeric. For example, "1203" sends
        /// 1203 to ObterDigitoVerificador. Otherwise the digit is left as it was.
        /// </summary>
        private void CalcularDigito()
        {
            ControladorContaContabil controlador = (ControladorContaContabil)Controlador;
            if (txtConta.Text != "")
                if (UtilitarioNumerico.IsNumeric(txtConta.Text))
                    txtDigito.Text = controlador.ObterDigitoVerificador(long.Parse(txtConta.Text)).ToString();
        }

        /// <summary>
        /// Linear search on each item's first character. It returns 0, "C - Receitas", when no item
        /// matches.
        /// </summary>
        private int ObterIndiceTipoConta(string tipo)
        {
            int indice = 0;
            for (int i = 0; cboTipo.Items.Count > i; i++)
            {
                if (cboTipo.Items[i].ToString().Substring(0, 1) == tipo) return i;
            }
            return indice;
        }

        /// <summary>
        /// Same search, on two-character prefixes. An unmatched code falls back to index 0, "01 -
        /// Ativo".
        /// </summary>
        private int ObterIndiceGrupoConta(string grupo)
        {
            int indice = 0;
            for (int i = 0; cboGrupoContaReferenciada.Items.Count > i; i++)
            {
                if (cboGrupoContaReferenciada.Items[i].ToString().Substring(0, 2) == grupo) return i;
            }
            return indice;
        }

        private void Imprimir()
        {
            ControladorContaContabil controlador = (ControladorContaContabil)Controlador;
            controlador.Imprimir();
        }

        private void AbrirEsquemaCentrosCusto()
        {
            // Modal. The dialog receives the Esquema list reference, and the form is disposed once
            // it closes.
            FormCadEsquemaCentroCusto form = new FormCadEsquemaCentroCusto(Esquema);
            form.ShowDialog();
            form.Dispose();
        }

        private void GerarNumeroConta()
        {
            ControladorContaContabil controlador = (ControladorContaContabil)Controlador;
            // AccessibilityObject.Value gives the displayed text, literals included. Underscores
            // become spaces and are trimmed, so the unfilled tail disappears.
            string conta = txtConta.AccessibilityObject.Value.Replace('_', ' ').Trim();
            // Proceeds only when the typed part ends at a separator. For "1.2." the last dot is at
            // 3, and 3+1 equals the length 4. For "1.2.03" it gives 4 against 6, so nothing
            // happens. An empty box also passes, since -1+1 = 0.
            if (conta.LastIndexOf('.') + 1 == conta.Length)
            {
                // ObterUltimaConta receives the unmasked prefix. An empty result leaves the box
                // unchanged; otherwise the number is incremented, for example "1203" becomes 1204.
                string ultimaConta = controlador.ObterUltimaConta(txtConta.Text);
                if (ultimaConta != "")
                {
                    long lConta = long.Parse(ultimaConta);
                    lConta++;
                    txtConta.Text = lConta.ToString();
                }
            }
        }
    }
}
