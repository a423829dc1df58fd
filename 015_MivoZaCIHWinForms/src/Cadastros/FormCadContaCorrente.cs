/*
 * Checking-account register screen on FormCadastroCobranca. Leaving the bank-code box looks the
 * bank up through the controller and shows its name in a read-only box. VerificarCampos repeats
 * that lookup, so the bank must exist before the entity's own Validar runs. ObterObjetoTela builds
 * a ContaCorrente from the trimmed boxes and keeps only the bank's code. PreencherTela fills the
 * boxes back from a loaded account, including the bank name.
 */
using System.Windows.Forms;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;
using MivoZa.Controle.Cadastros;
using MivoZa.DominioProblema.Entidades;

namespace MivoZa.CIH_WinForms.Cadastros
{
    /// <summary>
    /// Checking-account register: the bank (by its register code, Enter shows its name), the
    /// agency and the account with their check digits.
    /// </summary>
    public class FormCadContaCorrente : FormCadastroCobranca
    {
        /// <summary>
        /// This box holds the key passed to the controller's ObterBanco, parsed as long.
        /// </summary>
        private TextBox txtCodigoBanco = new TextBox { Name = "txtCodigoBanco", Width = 80 };
        private TextBox txtNomeBanco = new TextBox { Name = "txtNomeBanco", ReadOnly = true };
        private TextBox txtDescricao = new TextBox { Name = "txtDescricao" };
        private TextBox txtNumeroAgencia = new TextBox { Name = "txtNumeroAgencia", Width = 80 };
        private TextBox txtDvAgencia = new TextBox { Name = "txtDvAgencia", Width = 40 };
        private TextBox txtNomeAgencia = new TextBox { Name = "txtNomeAgencia" };
        private TextBox txtNumeroConta = new TextBox { Name = "txtNumeroConta", Width = 120 };
        private TextBox txtDvConta = new TextBox { Name = "txtDvConta", Width = 40 };
        private TextBox txtOperacao = new TextBox { Name = "txtOperacao", Width = 60 };

        public FormCadContaCorrente(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Cadastro, ContaCorrente entidade = null)
        {
            TipoCadastro = GalraRex.DominioProblema.Consultas.ETipoCadastro.ContaCorrente;
            Controlador = new ControladorCadContaCorrente();
            TipoChamada = tipoChamada;
            Entidade = entidade;
            MontarTela("Cadastro de Contas Corrente", "Banco", txtCodigoBanco, "Nome do banco", txtNomeBanco, "Descrição", txtDescricao,
                "Agência", txtNumeroAgencia, "Dígito da agência", txtDvAgencia, "Nome da agência", txtNomeAgencia,
                "Conta corrente", txtNumeroConta, "Dígito da conta", txtDvConta, "Operação", txtOperacao);
            // The lookup runs on Leave, so the name appears once focus moves on; its return value
            // is used only by VerificarCampos.
            txtCodigoBanco.Leave += (s, e) => PreencherBanco();
            IniciarTela();
        }

        private Banco PreencherBanco()
        {
            long codigo;
            // For example, "abc" skips the controller and gives null. A code the controller does
            // not find also clears the name.
            Banco banco = long.TryParse(txtCodigoBanco.Text, out codigo) ? ((ControladorCadContaCorrente)Controlador).ObterBanco(codigo) : null;
            txtNomeBanco.Text = banco == null ? "" : banco.Nome;
            return banco;
        }

        protected override void AtivarEdicaoCampos(bool ativar)
        {
            // txtCodigo and txtNomeBanco are left out, so this method never enables them.
            txtCodigoBanco.Enabled = txtDescricao.Enabled = txtNumeroAgencia.Enabled = txtDvAgencia.Enabled = ativar;
            txtNomeAgencia.Enabled = txtNumeroConta.Enabled = txtDvConta.Enabled = txtOperacao.Enabled = ativar;
        }

        protected override void LimparCampos()
        {
            // The chained assignment sets every listed box, the inherited key box included, to "".
            txtCodigo.Text = txtCodigoBanco.Text = txtNomeBanco.Text = txtDescricao.Text = txtNumeroAgencia.Text = "";
            txtDvAgencia.Text = txtNomeAgencia.Text = txtNumeroConta.Text = txtDvConta.Text = txtOperacao.Text = "";
        }

        protected override Retorno VerificarCampos()
        {
            // This checks only that the bank exists and refreshes its name. The Banco found is not
            // attached, and the entity carries just its code.
            if (PreencherBanco() == null)
                return new Retorno(false, "Informe um banco cadastrado!");
            // Validar runs on a freshly built object, so it sees the trimmed text of every box.
            if (!((ContaCorrente)ObterObjetoTela()).Validar())
                return new Retorno(false, "Informe a descrição, a agência e a conta corrente com seus dígitos!");
            return new Retorno(true);
        }

        protected override object ObterObjetoTela()
        {
            ContaCorrente conta = new ContaCorrente();
            long codigo;
            conta.Codigo = long.TryParse(txtCodigo.Text, out codigo) ? codigo : 0;
            // This writes into the Banco the new ContaCorrente already carries. An unparsable code
            // becomes 0, a case VerificarCampos has already rejected.
            conta.Banco.Codigo = long.TryParse(txtCodigoBanco.Text, out codigo) ? codigo : 0;
            conta.Descricao = txtDescricao.Text.Trim();
            conta.NumeroAgencia = txtNumeroAgencia.Text.Trim();
            conta.DvAgencia = txtDvAgencia.Text.Trim();
            conta.NomeAgencia = txtNomeAgencia.Text.Trim();
            conta.NumeroContaCorrente = txtNumeroConta.Text.Trim();
            conta.DvContaCorrente = txtDvConta.Text.Trim();
            conta.OperacaoConta = txtOperacao.Text.Trim();
            return conta;
        }

        protected override void PreencherTela(object entidade)
        {
            ContaCorrente conta = entidade as ContaCorrente;
            // A null or non-ContaCorrente argument leaves every box as it was.
            if (conta == null)
                return;
            txtCodigo.Text = conta.Codigo.ToString();
            // A null Banco leaves both bank boxes empty instead of throwing.
            txtCodigoBanco.Text = conta.Banco == null ? "" : conta.Banco.Codigo.ToString();
            txtNomeBanco.Text = conta.Banco == null ? "" : conta.Banco.Nome;
            txtDescricao.Text = conta.Descricao;
            txtNumeroAgencia.Text = conta.NumeroAgencia;
            txtDvAgencia.Text = conta.DvAgencia;
            txtNomeAgencia.Text = conta.NomeAgencia;
            txtNumeroConta.Text = conta.NumeroContaCorrente;
            txtDvConta.Text = conta.DvContaCorrente;
            txtOperacao.Text = conta.OperacaoConta;
        }
    }
}
