/*
 * Drives an email maintenance screen for a customer or supplier. The constructor stores which kind
 * of record owns the emails and its code, fills the email type choices and the list, and copies
 * any selected grid row into the edit fields. Salvar, Alterar and Excluir build an IEmail from the
 * edit fields and pass it to the facade chosen by the related type. Each then publishes a success
 * message, runs the base behaviour and reloads the list. Novo only resets the type picker after
 * the base step.
 */
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;

using GalraRex.Controle.Interfaces.Controladores.Papel;
using GalraRex.Controle.Interfaces.CIH.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Criadores.Fachada;

using DradaRix.PrototipoCriador.Criadores.DominioProblema;

namespace GalraRex.Controle.Controladores.Papel
{
    public class ControladorEmail : ControladorAbstratoApresentacao, IControladorEmail
    {
        /// <summary>
        /// Same object as the ITela given to the base. The hard cast in the constructor throws
        /// InvalidCastException if that screen does not implement ITelaEmail.
        /// </summary>
        private ITelaEmail _telaEmail;

        /// <summary>
        /// Code of the customer or supplier that owns the emails. It is used both to list them and
        /// as the owner on insert.
        /// </summary>
        public long CodigoItemRelacionado { get; set; }
        public ETipoRelacionadoAoEmail TipoRelacionadoAoEmail { get; set; }

        /// <summary>
        /// Order matters: the related type and code must be set before the loading calls, because
        /// GetFachadaEmail and the list query read them.
        /// </summary>
        public ControladorEmail(ITela tela, ETipoRelacionadoAoEmail tipoRelacionadoAoEmail, long codigoItemRelacionado)
            : base(tela)
        {
            this.TipoRelacionadoAoEmail = tipoRelacionadoAoEmail;
            this.CodigoItemRelacionado = codigoItemRelacionado;

            this._telaEmail = (ITelaEmail) tela;

            ApresenteTipoEmailDisponiveis();
            ApresenteEmailsDoCliente();
            ApresenteItemSelecionadoNaGridNaTela();
        }

        private void ApresenteEmailsDoCliente()
        {
            // Replaces the whole grid contents, which is why it runs again after each save, change
            // and delete.
            this._telaEmail.Emails = GetFachadaEmail().ObtenhaTodosEmails(this.CodigoItemRelacionado, null);
        }

        public override void Alterar()
        {
            IEmail email = ObtenhaDominioDaTela();
            // The base Alterar only runs after this call returns. If the update throws, the
            // success message, the base step and the reload are all skipped.
            GetFachadaEmail().AtualizeEmail(email);

            GerenciadorMensagem.Instancia.PubliqueMensagemSucessoAlteracao();
            base.Alterar();

            this.ApresenteEmailsDoCliente();
        }

        public override void Novo()
        {
            base.Novo();
            // Runs after base.Novo, so the Pessoal default is the last thing set and becomes the
            // starting choice.
            this._telaEmail.TipoEmailSelecionado = ETipoEmail.Pessoal;
        }

        public override void Salvar()
        {
            IEmail email = ObtenhaDominioDaTela();
            // Insert takes the owner code separately from the email. The email's own code comes
            // from the screen field.
            GetFachadaEmail().InsiraEmail(email, this.CodigoItemRelacionado);

            GerenciadorMensagem.Instancia.PubliqueMensagemSucessoInclusao();
            base.Salvar();

            this.ApresenteEmailsDoCliente();
        }

        public override void Excluir()
        {
            IEmail email = ObtenhaDominioDaTela();
            // Only the code is sent for deletion. The other fields read from the screen go unused
            // here.
            GetFachadaEmail().ElimineEmail(email.Codigo);

            GerenciadorMensagem.Instancia.PubliqueMensagemSucessoExclusao();
            base.Excluir();

            this.ApresenteEmailsDoCliente();
        }

        private IEmail ObtenhaDominioDaTela()
        {
            // Starts from a new IEmail from the creator and fills it only from the edit fields. No
            // stored record is read.
            IEmail email = CriadorConceitosPessoa.CrieEmail();
            email.Codigo = this._telaEmail.Codigo;
            email.DescricaoEmail = this._telaEmail.DescricaoEmail;
            email.EnderecoDeEmail = this._telaEmail.Email;
            email.RecebeDocumentos = this._telaEmail.RecebeDocumentos;
            email.TipoEmail = this._telaEmail.TipoEmailSelecionado;

            return email;
        }

        private IFachadaEmail GetFachadaEmail()
        {
            // Cliente selects the customer facade and Fornecedor the supplier facade. Any other
            // value returns null.
            if (this.TipoRelacionadoAoEmail.Equals(ETipoRelacionadoAoEmail.Cliente))
                return CriadorFachadaCliente.Crie();
            else if (this.TipoRelacionadoAoEmail.Equals(ETipoRelacionadoAoEmail.Fornecedor))
                return CriadorFachadaFornecedor.Crie();
            return null;
        }

        /// <summary>
        /// Passes both arguments to the base controller and does none of the loading that the other
        /// constructor does.
        /// </summary>
        public ControladorEmail(ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao)
        {
        }

        public void ApresenteItemSelecionadoNaGridNaTela()
        {
            // With no row selected, the edit fields are left as they are and the screen keeps its
            // current mode.
            if (this._telaEmail.EmailClienteSelecionado == null)
                return;

            this._telaEmail.Codigo = this._telaEmail.EmailClienteSelecionado.Codigo;
            this._telaEmail.DescricaoEmail = this._telaEmail.EmailClienteSelecionado.DescricaoEmail;
            this._telaEmail.Email = this._telaEmail.EmailClienteSelecionado.EnderecoDeEmail;
            this._telaEmail.RecebeDocumentos = this._telaEmail.EmailClienteSelecionado.RecebeDocumentos;
            this._telaEmail.TipoEmailSelecionado = this._telaEmail.EmailClienteSelecionado.TipoEmail;

            // Switches to edit mode only after all five fields have been copied from the selected
            // row.
            this._telaEmail.AltereStatusParaModoAlteracao();
        }

        public void ApresentarTela()
        {
            this._telaEmail.Apresentar();
        }

        private void ApresenteTipoEmailDisponiveis()
        {
            this._telaEmail.TipoEmailDisponiveis = ETipoEmail.ObtenhaTodos();
        }
    }
}
