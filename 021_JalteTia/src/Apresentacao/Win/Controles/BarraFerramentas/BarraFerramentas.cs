/*
 * Toolbar for record screens. It holds eight buttons in one flow panel, each wired to an action on
 * the screen set through Tela. Clicks do nothing until Tela is set. Which buttons are enabled
 * comes from three sources. A null Estado gives the initial set. Editando gives the editing set. A
 * state object enables buttons itself through the Habilitar* methods once it has this toolbar as
 * its Contexto. Saving and searching are handed to command objects that receive both the toolbar
 * and the screen.
 */
using System;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Comandos;
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles.BarraFerramentas
{
    /// <summary>
    /// The toolbar of the record screens: one button per operation of the screen it controls
    /// (Tela); saving and searching run through their commands, Estado sets the buttons.
    /// </summary>
    public class BarraFerramentas : UserControl, IBarraFerramentas
    {
        private readonly FlowLayoutPanel _painel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        /// <summary>
        /// Each button is assigned once, in the constructor; their panel order is the order in
        /// which Botao is called.
        /// </summary>
        private readonly Button _novo, _pesquisar, _alterar, _excluir, _salvar, _cancelar, _copiar, _sair;
        private IControlavelPorBarraFerramentas _tela;
        private IEstadoBarraFerramentas _estado;

        public BarraFerramentas()
        {
            Height = 48;
            Controls.Add(_painel);
            _novo = Botao("Novo", () => { _tela.Limpar(); _tela.Edicao(); Editando(); });
            _pesquisar = Botao("Pesquisar", () => new ComandoPesquisar(this, _tela).Executar());
            _alterar = Botao("Alterar", () => { _tela.Edicao(); Editando(); });
            // The screen is cleared and the toolbar reset only when Excluir returns true; a
            // refused delete leaves the buttons unchanged.
            _excluir = Botao("Excluir", () => { if (_tela.Excluir()) { _tela.Limpar(); Estado = null; } });
            _salvar = Botao("Salvar", () => new ComandoSalvar(this, _tela).Executar());
            // Cancel reloads the record, makes the screen read-only and returns the buttons to the
            // initial set, so only new, search and exit stay enabled.
            _cancelar = Botao("Cancelar", () => { _tela.Recarregar(); _tela.SomenteLeitura(); Estado = null; });
            _copiar = Botao("Copiar", () => { _tela.PrepararCopia(); Editando(); });
            _sair = Botao("Sair", () => _tela.Sair());
            // Safe before Tela is set, because the null state only toggles buttons and never
            // touches _tela.
            Estado = null;
        }

        public IControlavelPorBarraFerramentas Tela { set { _tela = value; } }

        /// <summary>Null is the initial state: only new, search and exit.</summary>
        public IEstadoBarraFerramentas Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;
                if (value == null)
                {
                    Habilitar(true, true, false, false, false, false, false, true);
                    return;
                }
                // Contexto must be set before AtualizarBarraFerramentas, since the state enables
                // buttons by calling back through it, as EstadoSomenteLeitura does.
                value.Contexto = this;
                value.AtualizarBarraFerramentas();
            }
        }

        public void HabilitarBotaoNovo(bool valor) { _novo.Enabled = valor; }
        public void HabilitarBotaoPesquisar(bool valor) { _pesquisar.Enabled = valor; }
        public void HabilitarBotaoSair(bool valor) { _sair.Enabled = valor; }
        public void HabilitarBotaoAlterar(bool valor) { _alterar.Enabled = valor; }
        public void HabilitarBotaoExcluir(bool valor) { _excluir.Enabled = valor; }
        public void HabilitarBotaoSalvar(bool valor) { _salvar.Enabled = valor; }
        public void HabilitarBotaoCancelar(bool valor) { _cancelar.Enabled = valor; }
        public void HabilitarBotaoCopiar(bool valor) { _copiar.Enabled = valor; }

        private void Editando()
        {
            // Only the buttons change; _estado keeps the previous state, so Estado still returns
            // it while the screen is being edited.
            Habilitar(false, false, false, false, true, true, false, true);
        }

        /// <summary>
        /// Arguments follow the button order. For example, Habilitar(true, true, false, false,
        /// false, false, false, true) leaves only new, search and exit enabled.
        /// </summary>
        private void Habilitar(bool novo, bool pesquisar, bool alterar, bool excluir, bool salvar, bool cancelar, bool copiar, bool sair)
        {
            HabilitarBotaoNovo(novo);
            HabilitarBotaoPesquisar(pesquisar);
            HabilitarBotaoAlterar(alterar);
            HabilitarBotaoExcluir(excluir);
            HabilitarBotaoSalvar(salvar);
            HabilitarBotaoCancelar(cancelar);
            HabilitarBotaoCopiar(copiar);
            HabilitarBotaoSair(sair);
        }

        private Button Botao(string texto, Action acao)
        {
            // The name becomes "btn" plus the caption, for example "btnSalvar".
            var botao = new Button { Text = texto, Name = "btn" + texto, AutoSize = true, Height = 40 };
            // The null check means a toolbar with no screen ignores every click instead of
            // failing.
            botao.Click += (s, e) => { if (_tela != null) acao(); };
            _painel.Controls.Add(botao);
            return botao;
        }
    }
}
