using System;
using System.Windows.Forms;

namespace JalteTia.Excecoes.GerenciadorExcecoes.Publicadores
{
    /// <summary>
    /// Publisher of unhandled exceptions: once created it listens to the application's unhandled
    /// exceptions and shows each one, letting the user send its details or see what would be sent;
    /// the application then ends (the Send handler restarts it when RestartApp is set).
    /// </summary>
    public class DialogoExcecaoNaoTratada : Form
    {
        public delegate void SendExceptionClickHandler(object sender, EnviaExcecaoClickEventArgs args);

        public event SendExceptionClickHandler OnSendExceptionClick;
        public event SendExceptionClickHandler OnShowErrorReport;

        private readonly Label _mensagem = new Label { Dock = DockStyle.Top, Height = 60 };
        private readonly CheckBox _enviarDetalhes = new CheckBox { Text = "Enviar os detalhes do erro", Checked = true, Dock = DockStyle.Top };
        private readonly LinkLabel _verRelatorio = new LinkLabel { Text = "O que será enviado?", Dock = DockStyle.Top };
        private readonly Button _enviar = new Button { Text = "Enviar", Dock = DockStyle.Bottom };
        private Exception _excecao;

        public DialogoExcecaoNaoTratada()
        {
            Text = "Erro não tratado";
            Width = 420;
            Height = 220;
            Controls.AddRange(new Control[] { _enviar, _verRelatorio, _enviarDetalhes, _mensagem });
            _verRelatorio.LinkClicked += (s, e) => Publique(OnShowErrorReport);
            _enviar.Click += (s, e) => { Publique(OnSendExceptionClick); Close(); };
            Application.ThreadException += (s, e) => Apresente(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Apresente(e.ExceptionObject as Exception);
        }

        public bool RestartApp { get; set; }

        private void Publique(SendExceptionClickHandler evento)
        {
            if (evento != null)
                evento(this, new EnviaExcecaoClickEventArgs(_enviarDetalhes.Checked, _excecao, RestartApp));
        }

        private void Apresente(Exception excecao)
        {
            _excecao = excecao;
            _mensagem.Text = excecao == null ? "" : excecao.Message;
            ShowDialog();
            Application.Exit();
        }
    }
}
