/*
 * Split container that joins the enabling and clearing passes but looks one level into each of its
 * panels, because fields sit inside the SplitterPanels rather than directly in the container.
 * Habilitado walks each panel's children and hands groupers their own Habilitado setter, and
 * Limpar clears the children of each panel. It reports no checked state and an empty value.
 */
using System.Windows.Forms;
using System.ComponentModel;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles.Agrupadores
{
  public partial class SbSplitContainer : SplitContainer, ISBControle, IAgrupador
  {
    public SbSplitContainer()
    {
    }

    [Browsable(false)]
    public bool Marcado { get { return false; } set { } }

    public bool Bloqueavel { get { return _bloqueavel; } set { _bloqueavel = value; } }

    [Browsable(false), DefaultValue(true)]
    public bool Habilitado
    {
      get { return _habilitado; }
      set
      {
        if (Bloqueavel)
        {
          Enabled = _habilitado = (Habilitavel) ? value : true;
          AplicarAosFilhos(value);
        }
      }
    }

    private void AplicarAosFilhos(bool value)
    {
      // For each SplitterPanel, the value goes first to the controls inside it, and then the panel
      // itself is offered the same value through ApliqueValorSBControls.
      foreach (Control itemTela in Controls)
      {
        if (itemTela is SplitterPanel)
        {
          ApliqueSubPainels(itemTela, value);
        }
        ApliqueValorSBControls(itemTela, value);
      }
    }

    private void ApliqueSubPainels(Control control, bool value)
    {
      foreach (Control item in control.Controls)
      {
        ApliqueValorSBControls(item, value);
      }
    }

    private void ApliqueValorSBControls(Control control, bool value)
    {
      // A grouping child that is Bloqueavel receives the value itself; any other ISBControle
      // field is checked against Habilitavel and design mode before receiving it.
      if (control is IAgrupador)
      {
        if (((IAgrupador)control).Bloqueavel)
          ((IAgrupador)control).Habilitado = value;
      }
      else if ((control is ISBControle) && ((ISBControle)control).Habilitavel && (!DesignMode))
        ((ISBControle)control).Habilitado = value;
    }

    public bool Habilitavel { get { return _habilitavel; } set { _habilitavel = value; } }

    [DefaultValue(true)]
    public bool Limpavel { get { return _limpavel; } set { _limpavel = value; } }

    public string Nome
    {
      get { return this.Name; }
      set { this.Name = value; }
    }

    /// <summary>
    /// Fixed empty string; ValorObjeto returns it too, and writes are ignored.
    /// </summary>
    public string Valor { get { return ""; } set { } }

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
        foreach (Control itemTela in Controls)
        {
          // Clearing reaches only the controls inside each direct child, never the direct child
          // itself.
          LimparSubPainels(itemTela);
        }
      }
    }

    private void LimparSubPainels(Control control)
    {
      foreach (Control item in control.Controls)
      {
        LimparValorSBControls(item);
      }
    }

    private void LimparValorSBControls(Control control)
    {
      // Unlike the enabling pass and the other groupers' Limpar, a child is cleared only when it
      // is Habilitavel and design mode is off.
      if ((control is ISBControle) && ((ISBControle)control).Habilitavel && (!DesignMode)) ((ISBControle)control).Limpar();
    }

    public string ID { get; set; }

    /// <summary>
    /// All four flags start true, so Habilitado propagates by default.
    /// </summary>
    private bool _bloqueavel = true, _habilitado = true, _habilitavel = true, _limpavel = true;

    Control.ControlCollection IAgrupador.Controls
    {
      get => Controls;
    }
  }
}
