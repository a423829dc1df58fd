// Stand-in for DevExpress.XtraEditors.ControlNavigator (a grid's EmbeddedNavigator): a strip of
// buttons at the bottom of the grid; Append adds a row, Remove deletes the current one, each after
// the ButtonClick handlers have run and not set Handled.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonType { First, Prev, Next, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class NavigatorButton
    {
        internal NavigatorButton(NavigatorButtonType tipo, Button botao)
        {
            ButtonType = tipo;
            Botao = botao;
        }

        internal Button Botao { get; }
        public NavigatorButtonType ButtonType { get; }
        public string Hint { get { return Botao.AccessibleDescription; } set { Botao.AccessibleDescription = value; } }
        public bool Enabled { get { return Botao.Enabled; } set { Botao.Enabled = value; } }
        public bool Visible { get { return Botao.Visible; } set { Botao.Visible = value; } }
    }

    public class NavigatorButtons
    {
        private readonly FlowLayoutPanel _painel;

        internal NavigatorButtons(FlowLayoutPanel painel, Action<NavigatorButton> clique)
        {
            _painel = painel;
            Append = Crie(NavigatorButtonType.Append, "+", clique);
            Remove = Crie(NavigatorButtonType.Remove, "-", clique);
            Edit = Crie(NavigatorButtonType.Edit, "...", clique);
        }

        public NavigatorButton Append { get; }
        public NavigatorButton Remove { get; }
        public NavigatorButton Edit { get; }

        public void BeginUpdate() { _painel.SuspendLayout(); }
        public void EndUpdate() { _painel.ResumeLayout(); }

        private NavigatorButton Crie(NavigatorButtonType tipo, string texto, Action<NavigatorButton> clique)
        {
            var botao = new Button { Text = texto, Width = 28, Height = 20 };
            var navegador = new NavigatorButton(tipo, botao);
            botao.Click += (s, e) => clique(navegador);
            _painel.Controls.Add(botao);
            return navegador;
        }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }

        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public class ControlNavigator : FlowLayoutPanel
    {
        private readonly DataGridView _grid;

        public ControlNavigator(DataGridView grid)
        {
            _grid = grid;
            Dock = DockStyle.Bottom;
            Height = 24;
            Visible = false;
            Buttons = new NavigatorButtons(this, Clique);
        }

        public NavigatorButtons Buttons { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event NavigatorButtonClickEventHandler ButtonClick;

        private void Clique(NavigatorButton botao)
        {
            var args = new NavigatorButtonClickEventArgs(botao);
            ButtonClick?.Invoke(this, args);
            if (args.Handled) return;
            var fonte = _grid.DataSource as BindingSource;
            if (botao.ButtonType == NavigatorButtonType.Remove && fonte != null && fonte.Current != null) fonte.RemoveCurrent();
            else if (botao.ButtonType == NavigatorButtonType.Append && fonte != null && fonte.AllowNew) fonte.AddNew();
            else if (botao.ButtonType == NavigatorButtonType.Edit && _grid.CurrentCell != null) _grid.BeginEdit(true);
        }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraEditors;

    public partial class GridControl
    {
        private ControlNavigator _navegador;

        public ControlNavigator EmbeddedNavigator
        {
            get
            {
                if (_navegador == null) Controls.Add(_navegador = new ControlNavigator(this));
                return _navegador;
            }
        }

        public bool UseEmbeddedNavigator
        {
            get { return EmbeddedNavigator.Visible; }
            set { EmbeddedNavigator.Visible = value; }
        }
    }
}
