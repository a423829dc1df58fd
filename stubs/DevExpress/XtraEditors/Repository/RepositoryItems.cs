// Stand-ins for DevExpress.XtraEditors.Repository items: the settings of an editor (its mask,
// buttons, list items, check pictures), shared by a standalone editor (its Properties) and by
// the grid columns that edit with it (GridColumn.ColumnEdit).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, DateTimeAdvancingCaret, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>The value shown as text: a numeric or date mask is its .NET format string.</summary>
        public string Formate(object valor)
        {
            IFormattable formatavel = valor as IFormattable;
            if (formatavel != null && !string.IsNullOrEmpty(EditMask) && (MaskType == MaskType.Numeric || MaskType == MaskType.DateTime))
                return formatavel.ToString(EditMask, null);
            return Convert.ToString(valor);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Plus, Minus, Delete, OK, Close, Search, Clear, SpinUp, SpinDown }

    public enum CheckStyles { Standard, Radio, UserDefined }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] botoes)
        {
            foreach (var botao in botoes) Add(botao);
        }
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(object[] itens)
        {
            foreach (var item in itens) Add(item);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>The text a value is shown with, in a grid cell or in the editor.</summary>
        public virtual string Formate(object valor)
        {
            IFormattable formatavel = valor as IFormattable;
            return formatavel != null && !string.IsNullOrEmpty(DisplayFormat.FormatString)
                ? formatavel.ToString(DisplayFormat.FormatString, null) : Convert.ToString(valor);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get; set; }
        public char PasswordChar { get; set; }

        public override string Formate(object valor)
        {
            return Mask.UseMaskAsDisplayFormat ? Mask.Formate(valor) : base.Formate(valor);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public BorderStyles ButtonsStyle { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        public int Precision { get; set; } = 6;
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        public CheckStyles CheckStyle { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
        public string Caption { get; set; }
        public object ValueChecked { get; set; } = true;

        public override string Formate(object valor) { return Equals(valor, ValueChecked) ? "\u2611" : "\u2610"; }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] itens)
        {
            foreach (var item in itens) Add(item);
        }
    }
}
