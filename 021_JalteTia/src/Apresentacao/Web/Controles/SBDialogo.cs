/*
 * Shows a modal message dialog on top of SBModalWindow, styled as a confirmation, password
 * confirmation, alert, success or error. Alerta, Sucesso, Erro, Confirmacacao and ConfirmacaoSenha
 * store the chosen style in ViewState and call Abra, and whenever a style is set, OnPreRender adds
 * a title panel, a message panel and a button panel. Each button's client click posts back to this
 * control with a word such as 'Confirme', which RaisePostBackEvent dispatches, and Confirme or
 * Cancele calls Feche and then invokes the page method named in OKPageCallback or
 * CancelPageCallback. Style, callbacks and the pending command live in ViewState, while
 * MensagemPadrao and IdGlobalizacao are plain fields.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;

namespace JalteTia.Apresentacao.Web.Controles
{
    /// <summary>
    /// Controle HTML que cria uma caixa de diálogo. Esta classe proporciona a possibilidade da programação Orientada a Eventos
    /// </summary>
    [ToolboxData("<{0}:SBDialogo runat=server></{0}:SBDialogo>")]
    public class SBDialogo : SBModalWindow, IPostBackEventHandler
    {
        #region Declarações
        private EnumeradorTipoDialogo _TipoDialago;
        /// <summary>
        /// A closed set of dialog styles: the private constructor allows only the static instances
        /// below, each carrying an Id and the CSS classes for the container, title, message and
        /// button panels. [Serializable] lets an instance be stored in ViewState through
        /// TipoDialogo.
        /// </summary>
        [Serializable]
        private class EnumeradorTipoDialogo
        {
            private int _Id;
            private string _CssClass;
            private string _CssTitulo;
            private string _CssTexto;
            private string _CssBotao;
            private string _NomeImagem;

            /// <summary>
            /// ConfirmacaoSenha shares every CSS class with Confirmacao and differs only in its Id,
            /// which is what steers OnPreRender to the password layout.
            /// </summary>
            public static EnumeradorTipoDialogo Confirmacao = new EnumeradorTipoDialogo(1, "confirmacao", "confirmacaotitulo", "confirmacaotexto", "avisobotao");
            public static EnumeradorTipoDialogo ConfirmacaoSenha = new EnumeradorTipoDialogo(2, "confirmacao", "confirmacaotitulo", "confirmacaotexto", "avisobotao");
            public static EnumeradorTipoDialogo Alerta = new EnumeradorTipoDialogo(3, "aviso", "avisotitulo", "avisotexto", "avisobotao");
            public static EnumeradorTipoDialogo Sucesso = new EnumeradorTipoDialogo(3, "finalizacao", "finalizacaotitulo", "finalizacaotexto", "avisobotao");
            public static EnumeradorTipoDialogo Erro = new EnumeradorTipoDialogo(4, "erro", "errotitulo", "errotexto", "avisobotao");

            private EnumeradorTipoDialogo(int Id, string CssClass, string CssTitulo, string CssTexto, string CssBotao)
            {
                _Id = Id;
                _CssClass = CssClass;
                _CssTitulo = CssTitulo;
                _CssTexto = CssTexto;
                _CssBotao = CssBotao;
            }
            public string CssClass { get { return _CssClass; } }
            public string CssTitulo { get { return _CssTitulo; } }
            public string CssTexto { get { return _CssTexto; } }
            public string CssBotao { get { return _CssBotao; } }
            /// <summary>
            /// An instance read back from ViewState on a postback is a new deserialized object, so
            /// comparisons with the static instances go by _Id instead of by reference.
            /// </summary>
            public override bool  Equals(object obj)
            {
 	            if(obj == null || !(obj is EnumeradorTipoDialogo)) return false;
                return ((EnumeradorTipoDialogo)obj)._Id.Equals(_Id);
            }
        }

        /// <summary>
        /// Set only when the password layout is built during the current request; otherwise it
        /// stays null and Render adds no clearing script.
        /// </summary>
        private TextBox _CampoSenha;
        /// <summary>
        /// These plain fields aren't kept in ViewState, so they last only for the current request
        /// and must be set again whenever the dialog is rendered.
        /// </summary>
        private string _IdGlobalizacao;
        private string _MensagemPadrao;
        private bool _ExibaBotaoCancelar;
        #endregion

        #region Propriedades
        /// <summary>
        /// Null until one of the opening methods runs; because it lives in ViewState, the chosen
        /// style is rebuilt on every later request.
        /// </summary>
        private EnumeradorTipoDialogo TipoDialogo
        {
            get { return this.ViewState["TipoDialogo"] == null ? null : (EnumeradorTipoDialogo) this.ViewState["TipoDialogo"]; }
            set { this.ViewState["TipoDialogo"] = value; }
        }

        private bool ExibaBotaoCancelar
        {
            get { return _ExibaBotaoCancelar; }
            set { _ExibaBotaoCancelar = value; }
        }

        /// <summary>
        /// Indíce do texto da mensagem. Se estiver preenchido este valor será usado como mensagem padrão.
        /// O sistema primeiro verifica a existencia da mensagem de indice indicado no arquivo de mensagens do projeto atual
        /// caso a mensagem não exista será procurado no arquivo padrão do Sabre.
        /// </summary>
        public string IdGlobalizacao
        {
            get { return _IdGlobalizacao; }
            set { _IdGlobalizacao = value; }
        }

        /// <summary>
        /// Mensagem padrão exibida quando os método simples de exibição e mensagem (Erro, Alerta, Confirmacao, Sucesso) é chamado.
        /// </summary>
        public string MensagemPadrao
        {
            get { return _MensagemPadrao; }
            set { _MensagemPadrao = value; }
        }
        #endregion

        #region Metodos Privados
        /// <summary>
        /// Builds a button's onclick: the script SBScriptManager.GetPostBackEventReference returns
        /// for Controle and Argumento, followed by '; return false;', which stops the browser's
        /// default click action after that script runs.
        /// </summary>
        private string ClienteClick(Control Controle, string Argumento)
        {
            return SBScriptManager.GetPostBackEventReference(Controle, Argumento) + "; return false;";
        }
        #endregion

        /// <summary>
        /// Name of a parameterless page method to call when OK is clicked. It is kept in ViewState
        /// because the click arrives on a later postback; when empty, the click only calls Feche.
        /// </summary>
        public string OKPageCallback
        {
            get
            {
                return (string)this.ViewState["OKPageCallback"] ?? string.Empty;
            }
            set
            {
                this.ViewState["OKPageCallback"] = value;
            }
        }

        public string CancelPageCallback
        {
            get
            {
                return (string)this.ViewState["CancelPageCallback"] ?? string.Empty;
            }
            set
            {
                this.ViewState["CancelPageCallback"] = value;
            }
        }

        #region Dialogo Padrão
        /// <summary>
        /// Only when the current handler implements ITela is a GerenciadorCIHWeb used to fetch the
        /// control with ID 'SBDialogoPadrao'; for any other handler the result is null.
        /// </summary>
        public static SBDialogo ObtenhaPanelDialogoPadrao()
        {
            if (HttpContext.Current.Handler is Interfaces.ITela)
            {
                GerenciadorCIHWeb controleCHW = new GerenciadorCIHWeb((Interfaces.ITela)HttpContext.Current.Handler);
                return (SBDialogo)controleCHW.ObterControle("SBDialogoPadrao");
            }
            else
                return null;
        }
        #endregion

        /// <summary>
        /// Panels are added here, after postback events have run, so a dialog opened in a click
        /// handler on this same request is built with its style. The password branch creates
        /// _CampoSenha, whose UniqueID is then stored in ViewState.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            if (TipoDialogo != null)
            {
                CssClass = TipoDialogo.CssClass;

                if (TipoDialogo.Equals(EnumeradorTipoDialogo.ConfirmacaoSenha))
                {
                    Controls.Add(CriePanelTituloConfirmacaoSenha());    // Controle Título --- superior.
                    Controls.Add(CriePanelMensagemConfirmacaoSenha());  // Controle Texto  --- do meio.
                    Controls.Add(CriePanelBotoesConfirmacaoSenha());    // Panel com os botões --- inferior.
                }
                else
                {
                    Controls.Add(CriePanelTitulo());    // Controle Título --- superior.
                    Controls.Add(CriePanelMensagem());  // Controle Texto  --- do meio.
                    Controls.Add(CriePanelBotoes());    // Panel com os botões --- inferior.
                }
            }

            // Registra o Id do campo senha para ser consultado somente na classe de controle.
            if (_CampoSenha != null) ViewState["___@ID_UNIQIDCPOSENHA"] = _CampoSenha.UniqueID;
        }

        /// <summary>
        /// After the dialog markup, a startup script empties the password box in the browser
        /// whenever the dialog is rendered open, so the box starts blank each time it shows.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);

            // Limpa o campo Senha caso ele esteja preenchido.
            if (_CampoSenha != null && this.EstaVisivel) 
                SBScriptManager.RegisterStartupScript(Page, "Limpa_Senha", "document.getElementById('" + _CampoSenha.ClientID + "').value = '';");
        }
        #region Monta os Paineis do Dialogo
        /// <summary>
        /// Only the Confirmacao style gets a Cancel button; the alert, success and error styles get
        /// OK alone, which posts 'Confirme' and so runs OKPageCallback.
        /// </summary>
        private Panel CriePanelBotoes()
        {
            if (TipoDialogo.Equals(EnumeradorTipoDialogo.Confirmacao))
                return CriePanelBotoes(ClienteClick(this, "Confirme"), ClienteClick(this, "Cancele"));
            else
                return CriePanelBotoes(ClienteClick(this, "Confirme"), null);
        }

        private Panel CriePanelBotoesConfirmacaoSenha()
        {
            return CriePanelBotoes(ClienteClick(this, "ConfirmeConfirmacaoSenha"), ClienteClick(this, "CanceleConfirmacaoSenha"));
        }

        private Panel CriePanelBotoes(string OkClientClick, string CancelarClientClick)
        {
            Panel PanelBotoes = new Panel();

            SBImageButton btnOk = new SBImageButton();
            btnOk.ID = this.ID + "btnOk";
            btnOk.ImageName = "ok_modal.gif";
            btnOk.OnClientClick = OkClientClick;

            PanelBotoes.CssClass = TipoDialogo.CssBotao;
            PanelBotoes.Controls.Add(btnOk);

            // A null or empty Cancel script means no spacer and no Cancel button, which leaves OK
            // alone in the panel.
            if (!string.IsNullOrEmpty(CancelarClientClick))
            {
                Label lblEspaco = new Label();
                lblEspaco.Text = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                PanelBotoes.Controls.Add(lblEspaco);

                SBImageButton btnCancelar = new SBImageButton();
                btnCancelar.ID = "btnCancelar_" + this.UniqueID;
                btnCancelar.ImageName = "cancelar_modal.gif";
                btnCancelar.OnClientClick = CancelarClientClick;
                PanelBotoes.Controls.Add(btnCancelar);
            }

            return PanelBotoes;
        }

        /// <summary>
        /// MensagemPadrao is the default text, and a non-empty IdGlobalizacao replaces it with the
        /// globalized message for that index. For Erro(Exception), the exception message therefore
        /// shows only when IdGlobalizacao is empty.
        /// </summary>
        private Panel CriePanelMensagem()
        {
            Panel PanelCabecalho = new Panel();
            Label lblMensagem = new Label();
            lblMensagem.Text = MensagemPadrao;

            if (!string.IsNullOrEmpty(IdGlobalizacao))
                lblMensagem.Text = Globalizacao.Cultura.ObtenhaMensagem(IdGlobalizacao);

            PanelCabecalho.CssClass = TipoDialogo.CssTexto;

            PanelCabecalho.Controls.Add(lblMensagem);

            return PanelCabecalho;
        }

        private Panel CriePanelMensagemConfirmacaoSenha()
        {
            Panel       PanelMsgConfirmacaoSenha    = new Panel();
            Label       LblMsgConfirmacaoSenha      = new Label();

            LblMsgConfirmacaoSenha.CssClass = "textoicone";
            LblMsgConfirmacaoSenha.Text     = "Senha:&nbsp;&nbsp;&nbsp;&nbsp;";

            // The password box is recreated each time this layout is built, with the fixed ID
            // 'txtSenha', a 20-character limit and password mode, so the browser masks the input.
            _CampoSenha                  = new TextBox();
            _CampoSenha.ID               = "txtSenha";
            _CampoSenha.CssClass         = "areadetexto";
            _CampoSenha.MaxLength        = 20;
            _CampoSenha.TextMode         = TextBoxMode.Password;

            Label TxtMsgConfirmacaoSenha = new Label();
            TxtMsgConfirmacaoSenha.ID       = "lblMensagemSenha";
            TxtMsgConfirmacaoSenha.CssClass = "textoicone";

            // The prompt below the box is _MensagemConfirmacaoSenha when it is filled, otherwise
            // the fixed default text; the '<br/>' moves it onto its own line.
            if (!string.IsNullOrEmpty(this._MensagemConfirmacaoSenha))
                TxtMsgConfirmacaoSenha.Text = "<br/>" + this._MensagemConfirmacaoSenha;
            else
                TxtMsgConfirmacaoSenha.Text = "<br/>Informe sua senha para acessar o serviço.";

            PanelMsgConfirmacaoSenha.CssClass = TipoDialogo.CssTexto;

            PanelMsgConfirmacaoSenha.Controls.Add(LblMsgConfirmacaoSenha);
            PanelMsgConfirmacaoSenha.Controls.Add(_CampoSenha);
            PanelMsgConfirmacaoSenha.Controls.Add(TxtMsgConfirmacaoSenha);

            return PanelMsgConfirmacaoSenha;
        }

        private Panel CriePanelTitulo()
        {
            return CriePanelTitulo(Globalizacao.Cultura.ObtenhaMensagem("-4"));
        }

        private Panel CriePanelTituloConfirmacaoSenha()
        {
            return CriePanelTitulo("CONFIRMAÇÃO DE SENHA");
        }

        private Panel CriePanelTitulo(string Mensagem)
        {
            Panel PanelTitulo = new Panel();
            Label lblMensagem = new Label();

            PanelTitulo.CssClass = TipoDialogo.CssTitulo;

            lblMensagem.Text = Mensagem;

            PanelTitulo.Controls.Add(lblMensagem);

            return PanelTitulo;
        }
        #endregion

        /// <summary>
        /// The style goes into ViewState before the base Abra runs, so OnPreRender on this and
        /// later requests builds the matching panels.
        /// </summary>
        private void Abra(EnumeradorTipoDialogo TipoDialogo)
        {
            this.TipoDialogo = TipoDialogo;
            Abra();
        }

        public void Alerta()
        {
            Abra(EnumeradorTipoDialogo.Alerta);
        }

        public void Sucesso()
        {
            Abra(EnumeradorTipoDialogo.Sucesso);
        }

        /// <summary>
        /// Copies the exception's message into MensagemPadrao before opening with the error style.
        /// </summary>
        public void Erro(Exception Excecao)
        {
            this.MensagemPadrao = Excecao.Message;
            Erro();
        }
        
        public void Erro()
        {
            Abra(EnumeradorTipoDialogo.Erro);
        }

        public void Confirmacacao()
        {
            Abra(EnumeradorTipoDialogo.Confirmacao);
        }

        public void ConfirmacaoSenha()
        {
            ConfirmacaoSenha(null);
        }

        /// <summary>
        /// Exibe a solicitação de senha do usuário.
        /// </summary>
        /// <param name="ControleConfirmacao"> Controle a ser disparado (postBack) na tela caso a senha esteja correta.</param>
        public void ConfirmacaoSenha(Control ControleConfirmacao)
        {
            // When a control is passed, its UniqueID is kept in ViewState under
            // 'ComandoEmExecucao' and read later through ObtenhaIdToolBar in SenhaConfirmada.
            Abra(EnumeradorTipoDialogo.ConfirmacaoSenha);

            // Registra o Id do menu executado.
            if (ControleConfirmacao != null)
                ViewState["ComandoEmExecucao"] = ControleConfirmacao.UniqueID;
        }

        private void Cancele()
        {
            ExecuteMetodoNaTela(CancelPageCallback);
        }

        private void Confirme()
        {
            ExecuteMetodoNaTela(OKPageCallback);
        }

        private void ConfirmeConfirmacaoSenha()
        {
            
        }

        private void CanceleConfirmacaoSenha()
        {
            // Cancel closes the dialog whether or not a command was recorded when it opened.
            Feche();
        }

        /// <summary>
        /// Calls Feche, then looks up the control recorded by ConfirmacaoSenha(Control) and
        /// registers a startup script that posts back to that control's parent, passing the
        /// control's ID as the argument.
        /// </summary>
        private void SenhaConfirmada()
        {
            // Fecha o diálogo de confirmação de senha.
            Feche();

            Control ControleComando = this.Page.FindControl(ObtenhaIdToolBar());

            if (ControleComando != null)
                SBScriptManager.RegisterStartupScript(ControleComando.Page,
                    "SenhaConfirmada",
                    SBScriptManager.GetPostBackEventReference(ControleComando.Parent, ControleComando.ID));
        }

        /// <summary>
        /// Calls Feche first, then, if a method name is given, invokes that parameterless method on
        /// the page's runtime type by reflection. For example, with OKPageCallback set to 'Salvar',
        /// a click on OK leads to RaisePostBackEvent('Confirme'), then Confirme, then Salvar() on
        /// the page.
        /// </summary>
        private void ExecuteMetodoNaTela(string NomeMetodo)
        {
            Feche();

            if (!string.IsNullOrEmpty(NomeMetodo))
            {
                // O tratamento de Exceção é para capturar as exceções que vem da reflexão

                try
                {
                    this.Page.GetType().InvokeMember(NomeMetodo,
                        System.Reflection.BindingFlags.InvokeMethod, Type.DefaultBinder, this.Page, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    // Reflection wraps the callback's exception in a TargetInvocationException;
                    // rethrowing InnerException lets callers see the page method's own exception.
                    throw ex.InnerException;
                }

                // Both callbacks are cleared only after the method returns normally, so later
                // clicks don't repeat it unless the callbacks are set again; if the method throws,
                // they stay set.
                OKPageCallback = null;
                CancelPageCallback = null;
            }
        }

        private string ObtenhaSenha()
        {
            return Page.Request.Params[(string)this.ViewState["UniqueIDCampoSenha"]];
        }

        /// <summary>
        /// A missing ViewState entry comes back as an empty string rather than null.
        /// </summary>
        private string ObtenhaIdToolBar()
        {
            string IdToolbar = (string)ViewState["ComandoEmExecucao"];

            if (string.IsNullOrEmpty(IdToolbar))
                IdToolbar = string.Empty;

            return IdToolbar;
        }

        #region Incializa Click nos botões sem postBack
        /// <summary>
        /// Este método é chamado antes do postBack e utiliza os eventos registrados nos atributos OnClientClick
        /// </summary>
        /// <param name="eventArgument">Evento capturado. Ex: (Confirme, ConfirmeConfirmacaoSenha, Cancel)</param>
        public void RaisePostBackEvent(string eventArgument)
        {
            // Dispatches on the argument that ClienteClick embedded in the button's onclick; any
            // other argument is ignored.
            switch (eventArgument)
            {
                case "Confirme":
                    Confirme();
                    break;
                case "Cancele":
                    Cancele();
                    break;
                case "ConfirmeConfirmacaoSenha":
                    ConfirmeConfirmacaoSenha();
                    break;
                case "CanceleConfirmacaoSenha":
                    CanceleConfirmacaoSenha();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Starts empty, so the password panel shows the default prompt unless this field is
        /// filled.
        /// </summary>
        private string _MensagemConfirmacaoSenha = string.Empty;

    }
}
