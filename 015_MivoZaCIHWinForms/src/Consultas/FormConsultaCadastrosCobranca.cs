/*
 * Runs the lookup for the billing registers. The constructor puts a
 * ControladorConsultaCadastrosCobranca with the requested register type into the base Controlador
 * before the field combo is filled. PreencherGrade checks the typed condition, builds the query
 * object through the controller and rebuilds the grid with two columns, code and description. It
 * then picks the controller call that matches TipoCadastro, adds the rows only when the call
 * succeeds and hands its Retorno back to the base form.
 */
using GalraRex.DominioProblema.Consultas;
using JalteTia.DominioProblema;
using MivoZa.Controle.Consultas;
using MivoZa.DominioProblema.Entidades;
using SabreCIH.WinForms.Consultas;

namespace MivoZa.CIH_WinForms.Consultas
{
    /// <summary>
    /// Lookup of the billing registers (banks, payees, slip settings, checking accounts and
    /// collection notices); the chosen row's code is left in CodigoSelecionado.
    /// </summary>
    public class FormConsultaCadastrosCobranca : FormConsultaCadastros
    {
        public FormConsultaCadastrosCobranca(ETipoCadastro tipoCadastro)
        {
            InitializeComponent();
            Text = "Consulta";
            // The controller and its TipoCadastro are set before PreencherComboCampo is called.
            base.Controlador = new ControladorConsultaCadastrosCobranca();
            base.Controlador.TipoCadastro = tipoCadastro;
            PreencherComboCampo();
        }

        protected override Retorno PreencherGrade()
        {
            // A failed check returns before the grid is cleared, so the grid keeps the rows of the
            // last search.
            if (!Controlador.VerificarCondicao(txtCondicao.Text))
                return new Retorno(false, "O Campo selecionado é numérico mais o crítério não!");

            ConsultaCadastros consulta = Controlador.ObterObjetoConsulta(cboCampo.Text, cboCriterio.Text, txtCondicao.Text);
            // Controlador is typed as the base controller, so it is cast to reach the billing
            // queries. The cast holds because the constructor placed this exact type in it.
            ControladorConsultaCadastrosCobranca controlador = (ControladorConsultaCadastrosCobranca)Controlador;
            // Rows are cleared before columns, and both columns are added again on every search,
            // so repeated searches never stack columns.
            gridCadastros.Rows.Clear();
            gridCadastros.Columns.Clear();
            gridCadastros.Columns.Add("codigo", "Código");
            gridCadastros.Columns.Add("descricao", "Descrição");
            switch (Controlador.TipoCadastro)
            {
                case ETipoCadastro.Bancos:
                    RetornoConsulta<Banco> bancos = controlador.ConsultarBancos(consulta);
                    // Rows are added only on success. The Retorno is returned either way, so a
                    // failure's message reaches the caller with the grid left empty.
                    if (bancos.Retorno.Status)
                        foreach (Banco banco in bancos.Registros)
                            gridCadastros.Rows.Add(banco.Codigo, banco.Nome);
                    return bancos.Retorno;
                case ETipoCadastro.Beneficiarios:
                    RetornoConsulta<Beneficiario> beneficiarios = controlador.ConsultarBeneficiarios(consulta);
                    if (beneficiarios.Retorno.Status)
                        foreach (Beneficiario beneficiario in beneficiarios.Registros)
                            gridCadastros.Rows.Add(beneficiario.Codigo, beneficiario.Nome);
                    return beneficiarios.Retorno;
                case ETipoCadastro.ConfiguracoesBoleto:
                    RetornoConsulta<ConfiguracaoBoleto> configuracoes = controlador.ConsultarConfiguracoesBoleto(consulta);
                    if (configuracoes.Retorno.Status)
                        foreach (ConfiguracaoBoleto configuracao in configuracoes.Registros)
                            gridCadastros.Rows.Add(configuracao.Codigo, configuracao.Descricao);
                    return configuracoes.Retorno;
                case ETipoCadastro.ContasCorrentes:
                    RetornoConsulta<ContaCorrente> contas = controlador.ConsultarContasCorrente(consulta);
                    if (contas.Retorno.Status)
                        foreach (ContaCorrente conta in contas.Registros)
                            gridCadastros.Rows.Add(conta.Codigo, conta.Descricao);
                    return contas.Retorno;
                case ETipoCadastro.NotificacaoCobrancas:
                    RetornoConsulta<NotificacaoCobranca> notificacoes = controlador.ConsultarNotificacaoCobranca(consulta);
                    if (notificacoes.Retorno.Status)
                        foreach (NotificacaoCobranca notificacao in notificacoes.Registros)
                            gridCadastros.Rows.Add(notificacao.Codigo, notificacao.Descricao);
                    return notificacoes.Retorno;
            }
            // Any other TipoCadastro reaches here, and it leaves the two column headers with no
            // rows.
            return new Retorno(false, "Cadastro sem consulta!");
        }
    }
}
