/*
 * Table layout panel, set to auto-scroll by its designer code, that takes part in the same
 * enabling and clearing passes as the other groupers but has no checked state or value of its own.
 * Habilitado and Limpar act only on direct ISBControle children.
 */
using System.Windows.Forms;
using System.ComponentModel;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles.Agrupadores
{
  public partial class SbLayoutPainelTabela : TableLayoutPanel, ISBControle, IAgrupador
  {
    public SbLayoutPainelTabela()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Always false, so a SbGroupBox that has this panel as a child reports Marcado false.
    /// </summary>
    public bool Marcado { get { return false; } set { } }

    public bool Bloqueavel { get { return _bloqueavel; } set { _bloqueavel = value; } }

    [DefaultValue(true)]
    public bool Habilitado
    {
      get { return _habilitado; }
      set
      {
        if (Bloqueavel)
        {
          // Unlike SbGroupBox, Bloqueavel starts true here, so the setter acts by default. With
          // Habilitavel false the panel stays enabled while its children still get the value.
          Enabled = _habilitado = (Habilitavel) ? value : true;
          AplicarAosFilhos(value);
        }
      }
    }

    [Browsable(true)]
    public bool Habilitavel { get { return _habilitavel; } set { _habilitavel = value; } }

    [DefaultValue(true)]
    public bool Limpavel { get { return _limpavel; } set { _limpavel = value; } }

    public string Valor { get { return this.Text; } set { this.Text = value; } }

    public int ValorInteiro { get { return -1; } set { } }

    [Browsable(false), Bindable(false), Category("Sabre"), Localizable(true)]
    public object ValorObjeto
    {
      get { return Valor; }
      set { }
    }

    private void AplicarAosFilhos(bool value)
    {
      foreach (object itemTela in Controls)
      {
        if ((itemTela is ISBControle) && ((ISBControle)itemTela).Habilitavel && (!DesignMode))
          ((ISBControle)itemTela).Habilitado = value;
      }
    }

    public string Nome
    {
      get { return this.Name; }
      set { this.Name = value; }
    }

    public void Limpar()
    {
      if (Limpavel)
      {
        foreach (object itemTela in Controls)
          if (itemTela is ISBControle) ((ISBControle)itemTela).Limpar();
      }
    }

    public string ID { get; set; }

    private bool _bloqueavel = true, _habilitado = true, _habilitavel = true, _limpavel = true;

    /// <summary>
    /// Explicit implementation that hands IAgrupador callers the ordinary Control collection
    /// through a cast.
    /// </summary>
    Control.ControlCollection IAgrupador.Controls { get => ((Control)this).Controls; }
  }
}
