/*
 * Bank register screen on FormCadastroCobranca. The constructor sets register type, controller,
 * call mode and entity, then builds the label and field pairs and starts the screen. The overrides
 * map between the two boxes plus the inherited txtCodigo and a Banco: ObterObjetoTela reads them
 * into a new Banco, PreencherTela writes one back, and VerificarCampos checks the number before
 * the entity's own Validar.
 */
using System.Windows.Forms;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;
using MivoZa.Controle.Cadastros;
using MivoZa.DominioProblema.Entidades;

namespace MivoZa.CIH_WinForms.Cadastros
{
    /// <summary>
    /// Bank register: the bank's number in the clearing system and its name.
    /// </summary>
    public class FormCadBanco : FormCadastroCobranca
    {
        private TextBox txtCodigoBanco = new TextBox { Name = "txtCodigoBanco", Width = 80 };
        private TextBox txtNome = new TextBox { Name = "txtNome" };

        public FormCadBanco(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Cadastro, Banco entidade = null)
        {
            TipoCadastro = GalraRex.DominioProblema.Consultas.ETipoCadastro.Banco;
            Controlador = new ControladorCadBanco();
            TipoChamada = tipoChamada;
            Entidade = entidade;
            MontarTela("Cadastro de Bancos", "Número do banco", txtCodigoBanco, "Nome", txtNome);
            IniciarTela();
        }

        protected override void AtivarEdicaoCampos(bool ativar)
        {
            txtCodigoBanco.Enabled = txtNome.Enabled = ativar;
        }

        protected override void LimparCampos()
        {
            // The chained assignment clears the inherited key box as well as both fields.
            txtCodigo.Text = txtCodigoBanco.Text = txtNome.Text = "";
        }

        protected override Retorno VerificarCampos()
        {
            int numero;
            // The number must parse as int: "341" passes on to Validar, while "34A" or an empty
            // box fails without building the object. Both failures share one message.
            if (!int.TryParse(txtCodigoBanco.Text, out numero) || !((Banco)ObterObjetoTela()).Validar())
                return new Retorno(false, "Informe o número e o nome do banco!");
            return new Retorno(true);
        }

        protected override object ObterObjetoTela()
        {
            Banco banco = new Banco();
            long codigo;
            int numero;
            // An empty or unparsable key becomes 0. The number falls back to 0 too, though
            // VerificarCampos already rejects that case.
            banco.Codigo = long.TryParse(txtCodigo.Text, out codigo) ? codigo : 0;
            banco.CodigoBanco = int.TryParse(txtCodigoBanco.Text, out numero) ? numero : 0;
            banco.Nome = txtNome.Text.Trim();
            return banco;
        }

        protected override void PreencherTela(object entidade)
        {
            Banco banco = entidade as Banco;
            // A null or non-Banco argument leaves every box as it was.
            if (banco == null)
                return;
            txtCodigo.Text = banco.Codigo.ToString();
            txtCodigoBanco.Text = banco.CodigoBanco.ToString();
            txtNome.Text = banco.Nome;
        }
    }
}
