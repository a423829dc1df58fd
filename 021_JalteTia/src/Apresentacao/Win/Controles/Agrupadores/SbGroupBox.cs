/*
 * Group box that carries the framework's control contract: checked state, enabling and clearing
 * are read from or pushed to its direct ISBControle children, and its caption can come from a
 * SabrePropriedades object. A change reported by that object only repaints the box, so the Text
 * getter supplies the new caption on the next paint.
 */
using System.Windows.Forms;
using System.ComponentModel;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Globalizacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles.Agrupadores
{
  public partial class SbGroupBox : GroupBox, ISBControle, IAgrupador, IComponenteGlobalizado
  {
    public SbGroupBox()
    {
      InitializeComponent();

      // Subscribes to the instance created by the field initializer, which runs before this
      // constructor body.
      _sabre.PropertyChanged += Sabre_Change;
    }

    public override string Text
    {
      get
      {
        // A non-empty Sabre.Text wins and base.Text is only the fallback, so a value written
        // through the setter stays hidden while Sabre.Text has content.
        return string.IsNullOrEmpty(Sabre.Text) ? base.Text : Sabre.Text;
      }
      set
      {
        base.Text = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public SabrePropriedades Sabre { get { return _sabre; } set { _sabre = value; } }

    public Control.ControlCollection Controls
    {
      get { return base.Controls; }
    }

    public void Sabre_Change(string nome)
    {
      this.Refresh();
    }

    [Browsable(false)]
    public bool Marcado
    {
      get
      {
        // Starts true and ANDs each child's state, so a box with no ISBControle children reports
        // true, and a single unchecked child makes the result false.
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

    [Browsable(true)]
    public bool Bloqueavel { get { return _bloqueavel; } set { _bloqueavel = value; } }

    [Browsable(false)]
    [DefaultValue(true)]
    public bool Habilitado
    {
      get { return _habilitado; }
      set
      {
        // _bloqueavel starts false in this class, so this setter changes nothing until Bloqueavel
        // is set.
        if (Bloqueavel)
        {
          // When Habilitavel is false the box itself stays enabled, yet the children below still
          // receive the requested value.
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

    [Browsable(true)]
    public bool Habilitavel { get { return _habilitavel; } set { _habilitavel = value; } }

    [DefaultValue(true)]
    public bool Limpavel { get { return _limpavel; } set { _limpavel = value; } }

    public string Valor { get { return this.Text; } set { this.Text = value; } }

    [Browsable(false)]
    public int ValorInteiro { get { return 0; } set { } }

    [Browsable(false), Bindable(false), Category("Sabre"), Localizable(true)]
    public object ValorObjeto
    {
      get { return Valor; }
      set { }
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

    public string Indice
    {
      get { return _sabre.IndiceGlobalizacao; }
      set { _sabre.IndiceGlobalizacao = value; }
    }

    private bool _bloqueavel, _habilitado = true, _habilitavel = true, _limpavel = true;

    private SabrePropriedades _sabre = new SabrePropriedades();
  }
}
