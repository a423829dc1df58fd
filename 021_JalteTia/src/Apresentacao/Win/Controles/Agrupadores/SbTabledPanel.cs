/*
 * Tab control that joins the framework's checked, enabling and clearing passes. Its Controls hold
 * only tab pages, so each pass reaches a page only when that page's type implements ISBControle;
 * fields placed inside a plain TabPage are not visited. It has no value of its own.
 */
using System.Windows.Forms;
using System.ComponentModel;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles.Agrupadores
{
  public partial class SbTabledPanel : TabControl, ISBControle, IAgrupador
  {
    public SbTabledPanel()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Registers the control with the given container so that it is disposed along with it; a null
    /// container throws before InitializeComponent runs.
    /// </summary>
    public SbTabledPanel(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
    }

    [Browsable(false)]
    public bool Marcado
    {
      get
      {
        // True when no tab page implements ISBControle; otherwise the AND of those pages' states.
        bool marcou = true;
        foreach (object itemTela in Controls)
        {
          if (itemTela is ISBControle) marcou &= ((ISBControle)itemTela).Marcado;
        }
        return marcou;
      }
      set
      {
        foreach (object itemTela in Controls)
        {
          if (itemTela is ISBControle) ((ISBControle)itemTela).Marcado = value;
        }
      }
    }

    [Browsable(false), DefaultValue(true)]
    public bool Habilitado
    {
      get { return _habilitado; }
      set
      {
        if (Bloqueavel)
        {
          // With Habilitavel false the tab control stays enabled, but AplicarAosFilhos still
          // passes the requested value to the pages.
          Enabled = _habilitado = (Habilitavel) ? value : true;
          AplicarAosFilhos(value);
        }
      }
    }

    private void AplicarAosFilhos(bool value)
    {
      foreach (object itemTela in Controls)
      {
        if ((itemTela is ISBControle) && ((ISBControle)itemTela).Habilitavel && (!DesignMode))
          ((ISBControle)itemTela).Habilitado = value;
      }
    }

    public bool Habilitavel { get { return _habilitavel; } set { _habilitavel = value; } }

    [DefaultValue(true)]
    public bool Limpavel { get { return _limpavel; } set { _limpavel = value; } }

    public string Nome
    {
      get { return this.Name; }
      set { this.Name = value; }
    }

    [Browsable(false)]
    public string Valor { get { return ""; } set { } }

    [Browsable(false)]
    public int ValorInteiro { get { return -1; } set { } }

    [Browsable(false), Bindable(false), Category("Sabre"), Localizable(true)]
    public object ValorObjeto
    {
      get { return Valor; }
      set { }
    }

    public void Limpar()
    {
      if (Limpavel)
      {
        // Runs only when Limpavel is set; pages are cleared whatever their own Habilitavel says.
        foreach (object itemTela in Controls)
          if (itemTela is ISBControle) ((ISBControle)itemTela).Limpar();
      }
    }

    public string ID { get; set; }

    [Browsable(true)]
    public bool Bloqueavel { get { return _bloqueavel; } set { _bloqueavel = value; } }

    /// <summary>
    /// Bloqueavel starts true, so Habilitado acts without extra setup.
    /// </summary>
    private bool _bloqueavel = true, _habilitado = true, _habilitavel = true, _limpavel = true;

    Control.ControlCollection IAgrupador.Controls { get => this.Controls; }
  }
}
