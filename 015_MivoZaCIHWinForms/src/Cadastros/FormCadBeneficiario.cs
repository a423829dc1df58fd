/*
 * Payee register screen on FormCadastroCobranca. Leaving the account-code or city-code box looks
 * the code up through the controller and fills the matching read-only name box. VerificarCampos
 * repeats both lookups, so a code typed but never left still gets checked. ObterObjetoTela builds
 * a Beneficiario with its account, address and city from the boxes, and PreencherTela does the
 * reverse. PreencherTela also stores the address key in CodigoEndereco, so saving an edited payee
 * carries the same address key back.
 */
using System.Windows.Forms;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;
using MivoZa.Controle.Cadastros;
using MivoZa.DominioProblema.Entidades;

namespace MivoZa.CIH_WinForms.Cadastros
{
    /// <summary>
    /// Payee register: the checking account the slips are paid into, the payee's code at the
    /// bank, its name, CPF/CNPJ, transmission codes and address.
    /// </summary>
    public class FormCadBeneficiario : FormCadastroCobranca
    {
        private TextBox txtCodigoContaCorrente = new TextBox { Name = "txtCodigoContaCorrente", Width = 80 };
        private TextBox txtDescricaoContaCorrente = new TextBox { Name = "txtDescricaoContaCorrente", ReadOnly = true };
        private TextBox txtCodigoBeneficiario = new TextBox { Name = "txtCodigoBeneficiario", Width = 120 };
        private TextBox txtDvBeneficiario = new TextBox { Name = "txtDvBeneficiario", Width = 40 };
        private TextBox txtNome = new TextBox { Name = "txtNome" };
        private TextBox txtCpfCnpj = new TextBox { Name = "txtCpfCnpj", Width = 160 };
        /// <summary>
        /// Item order matters: index 0 "Física" and index 1 "Jurídica" are stored as the TipoPessoa
        /// number itself.
        /// </summary>
        private ComboBox cboTipoPessoa = new ComboBox { Name = "cboTipoPessoa", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private TextBox txtCodigoTransmissao400 = new TextBox { Name = "txtCodigoTransmissao400" };
        private TextBox txtCodigoTransmissao240 = new TextBox { Name = "txtCodigoTransmissao240" };
        private TextBox txtCep = new TextBox { Name = "txtCep", Width = 100 };
        private TextBox txtLogradouro = new TextBox { Name = "txtLogradouro" };
        private TextBox txtNumero = new TextBox { Name = "txtNumero", Width = 80 };
        private TextBox txtBairro = new TextBox { Name = "txtBairro" };
        private TextBox txtComplemento = new TextBox { Name = "txtComplemento" };
        private TextBox txtCodigoCidade = new TextBox { Name = "txtCodigoCidade", Width = 80 };
        private TextBox txtNomeCidade = new TextBox { Name = "txtNomeCidade", ReadOnly = true };
        /// <summary>
        /// The address key lives outside the controls. PreencherTela sets it from the loaded
        /// entity, LimparCampos resets it to 0, and ObterObjetoTela copies it into Endereco.Codigo.
        /// </summary>
        private long CodigoEndereco;

        public FormCadBeneficiario(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Cadastro, Beneficiario entidade = null)
        {
            TipoCadastro = GalraRex.DominioProblema.Consultas.ETipoCadastro.Beneficiario;
            Controlador = new ControladorCadBeneficiario();
            TipoChamada = tipoChamada;
            Entidade = entidade;
            // The items must exist before LimparCampos or PreencherTela set SelectedIndex 0 or 1,
            // since any index on an empty combo throws ArgumentOutOfRangeException.
            cboTipoPessoa.Items.AddRange(new object[] { "Física", "Jurídica" });
            MontarTela("Cadastro de Beneficiários", "Conta corrente", txtCodigoContaCorrente, "Descrição da conta", txtDescricaoContaCorrente,
                "Código do beneficiário", txtCodigoBeneficiario, "Dígito", txtDvBeneficiario, "Nome", txtNome, "CPF/CNPJ", txtCpfCnpj,
                "Tipo de pessoa", cboTipoPessoa, "Transmissão CNAB 400", txtCodigoTransmissao400, "Transmissão CNAB 240", txtCodigoTransmissao240,
                "CEP", txtCep, "Logradouro", txtLogradouro, "Número", txtNumero, "Bairro", txtBairro, "Complemento", txtComplemento,
                "Cidade", txtCodigoCidade, "Nome da cidade", txtNomeCidade);
            // The lookups refresh the name boxes as soon as focus leaves the code box; their
            // return values are used only by VerificarCampos.
            txtCodigoContaCorrente.Leave += (s, e) => PreencherContaCorrente();
            txtCodigoCidade.Leave += (s, e) => PreencherCidade();
            IniciarTela();
        }

        private ContaCorrente PreencherContaCorrente()
        {
            long codigo;
            // A non-numeric or empty code skips the controller and gives null. A null from the
            // controller clears the description the same way.
            ContaCorrente conta = long.TryParse(txtCodigoContaCorrente.Text, out codigo) ? ((ControladorCadBeneficiario)Controlador).ObterContaCorrente(codigo) : null;
            txtDescricaoContaCorrente.Text = conta == null ? "" : conta.Descricao;
            return conta;
        }

        private Cidade PreencherCidade()
        {
            long codigo;
            Cidade cidade = long.TryParse(txtCodigoCidade.Text, out codigo) ? ((ControladorCadBeneficiario)Controlador).ObterCidade(codigo) : null;
            txtNomeCidade.Text = cidade == null ? "" : cidade.Nome;
            return cidade;
        }

        protected override void AtivarEdicaoCampos(bool ativar)
        {
            // txtCodigo and the two read-only name boxes are left out, so this method never
            // enables them.
            foreach (Control campo in new Control[] { txtCodigoContaCorrente, txtCodigoBeneficiario, txtDvBeneficiario, txtNome, txtCpfCnpj, cboTipoPessoa,
                txtCodigoTransmissao400, txtCodigoTransmissao240, txtCep, txtLogradouro, txtNumero, txtBairro, txtComplemento, txtCodigoCidade })
                campo.Enabled = ativar;
        }

        protected override void LimparCampos()
        {
            foreach (TextBox campo in new TextBox[] { txtCodigo, txtCodigoContaCorrente, txtDescricaoContaCorrente, txtCodigoBeneficiario, txtDvBeneficiario,
                txtNome, txtCpfCnpj, txtCodigoTransmissao400, txtCodigoTransmissao240, txtCep, txtLogradouro, txtNumero, txtBairro, txtComplemento,
                txtCodigoCidade, txtNomeCidade })
                campo.Text = "";
            // A cleared screen defaults to index 1, "Jurídica".
            cboTipoPessoa.SelectedIndex = 1;
            CodigoEndereco = 0;
        }

        protected override Retorno VerificarCampos()
        {
            // The account found here, not just its code, is put on the beneficiary below, so
            // Validar sees the loaded account.
            ContaCorrente conta = PreencherContaCorrente();
            if (conta == null)
                return new Retorno(false, "Informe uma conta corrente cadastrada!");
            // The city is only checked for existence; the entity itself gets a fresh Cidade
            // carrying just the code.
            if (PreencherCidade() == null)
                return new Retorno(false, "Informe uma cidade cadastrada!");
            Beneficiario beneficiario = (Beneficiario)ObterObjetoTela();
            beneficiario.ContaCorrente = conta;
            if (!beneficiario.Validar())
                return new Retorno(false, "Informe o código do beneficiário com seu dígito, o nome, o CPF/CNPJ e os códigos de transmissão que o banco pede!");
            return new Retorno(true);
        }

        protected override object ObterObjetoTela()
        {
            Beneficiario beneficiario = new Beneficiario();
            long codigo;
            beneficiario.Codigo = long.TryParse(txtCodigo.Text, out codigo) ? codigo : 0;
            // This writes the code into the ContaCorrente object the new Beneficiario already
            // carries, and Endereco is filled the same way. Only Cidade is created here.
            beneficiario.ContaCorrente.Codigo = long.TryParse(txtCodigoContaCorrente.Text, out codigo) ? codigo : 0;
            beneficiario.CodigoBeneficiario = txtCodigoBeneficiario.Text.Trim();
            beneficiario.DvBeneficiario = txtDvBeneficiario.Text.Trim();
            beneficiario.Nome = txtNome.Text.Trim();
            beneficiario.CpfCnpj = txtCpfCnpj.Text.Trim();
            // The raw index is stored, so an empty selection would give -1.
            beneficiario.TipoPessoa = cboTipoPessoa.SelectedIndex;
            beneficiario.CodigoTransmissaoCNAB400 = txtCodigoTransmissao400.Text.Trim();
            beneficiario.CodigoTransmissaoCNAB240 = txtCodigoTransmissao240.Text.Trim();
            beneficiario.Endereco.Codigo = CodigoEndereco;
            beneficiario.Endereco.Cep = txtCep.Text.Trim();
            beneficiario.Endereco.Logradouro = txtLogradouro.Text.Trim();
            beneficiario.Endereco.Numero = txtNumero.Text.Trim();
            beneficiario.Endereco.Bairro = txtBairro.Text.Trim();
            beneficiario.Endereco.Complemento = txtComplemento.Text.Trim();
            // This new Cidade holds only the typed code, and an unparsable code becomes 0.
            beneficiario.Endereco.Cidade = new Cidade();
            beneficiario.Endereco.Cidade.Codigo = long.TryParse(txtCodigoCidade.Text, out codigo) ? codigo : 0;
            return beneficiario;
        }

        protected override void PreencherTela(object entidade)
        {
            Beneficiario beneficiario = entidade as Beneficiario;
            if (beneficiario == null)
                return;
            txtCodigo.Text = beneficiario.Codigo.ToString();
            // A null account or city leaves its boxes empty instead of throwing.
            txtCodigoContaCorrente.Text = beneficiario.ContaCorrente == null ? "" : beneficiario.ContaCorrente.Codigo.ToString();
            txtDescricaoContaCorrente.Text = beneficiario.ContaCorrente == null ? "" : beneficiario.ContaCorrente.Descricao;
            txtCodigoBeneficiario.Text = beneficiario.CodigoBeneficiario;
            txtDvBeneficiario.Text = beneficiario.DvBeneficiario;
            txtNome.Text = beneficiario.Nome;
            txtCpfCnpj.Text = beneficiario.CpfCnpj;
            // Any value other than 0 shows "Jurídica". For example, 2 appears as index 1 and is
            // saved back as 1.
            cboTipoPessoa.SelectedIndex = beneficiario.TipoPessoa == 0 ? 0 : 1;
            txtCodigoTransmissao400.Text = beneficiario.CodigoTransmissaoCNAB400;
            txtCodigoTransmissao240.Text = beneficiario.CodigoTransmissaoCNAB240;
            // A missing address becomes an empty Endereco, so CodigoEndereco takes that object's
            // default key and the boxes its default values.
            Endereco endereco = beneficiario.Endereco ?? new Endereco();
            CodigoEndereco = endereco.Codigo;
            txtCep.Text = endereco.Cep;
            txtLogradouro.Text = endereco.Logradouro;
            txtNumero.Text = endereco.Numero;
            txtBairro.Text = endereco.Bairro;
            txtComplemento.Text = endereco.Complemento;
            txtCodigoCidade.Text = endereco.Cidade == null ? "" : endereco.Cidade.Codigo.ToString();
            txtNomeCidade.Text = endereco.Cidade == null ? "" : endereco.Cidade.Nome;
        }
    }
}
