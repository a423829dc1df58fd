// Stand-in for DevExpress.XtraReports.UI's report controls (XRControl, XRLabel, XRLine,
// XRPictureBox, XRTable/XRTableRow/XRTableCell, XRSubreport) and their data bindings: each holds
// its text, bindings and children; printing evaluates the bindings against the report's current
// row, raises BeforePrint and yields the printed texts (no layout engine).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRControl : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool WordWrap { get; set; } = true;
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public XRControlCollection Controls { get; }
        public XRControl Parent { get; internal set; }

        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public Point Location
        {
            get => new Point((int)LocationFloat.X, (int)LocationFloat.Y);
            set => LocationFloat = new PointFloat(value.X, value.Y);
        }
        public Size Size
        {
            get => new Size((int)SizeF.Width, (int)SizeF.Height);
            set => SizeF = value;
        }
        public int Width { get => Size.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public int Height { get => Size.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }

        public event PrintEventHandler BeforePrint;

        public void BeginInit() { }
        public void EndInit() { }

        // Binds, raises BeforePrint and returns the texts this control and its children print;
        // none when it is hidden or its BeforePrint cancels.
        internal virtual IEnumerable<string> Imprima(object linha)
        {
            if (!Visible) return Enumerable.Empty<string>();
            foreach (XRBinding binding in DataBindings)
                if (binding.PropertyName == "Text")
                    Text = binding.Formate(linha);
            if (!DispareBeforePrint()) return Enumerable.Empty<string>();
            return TextosProprios().Concat(Filhos().SelectMany(c => c.Imprima(linha))).ToList();
        }

        // Raises BeforePrint; false when a handler cancelled the printing or hid the control.
        internal bool DispareBeforePrint()
        {
            var e = new PrintEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel && Visible;
        }

        internal virtual IEnumerable<string> TextosProprios()
        {
            return string.IsNullOrWhiteSpace(Text) ? Enumerable.Empty<string>() : new[] { Text.Trim() };
        }

        internal virtual IEnumerable<XRControl> Filhos()
        {
            return Controls;
        }
    }

    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    public class XRControlCollection : Collection<XRControl>
    {
        private readonly XRControl _dono;

        public XRControlCollection(XRControl dono)
        {
            _dono = dono;
        }

        protected override void InsertItem(int index, XRControl item)
        {
            item.Parent = _dono;
            base.InsertItem(index, item);
        }

        public void AddRange(XRControl[] controles)
        {
            foreach (var c in controles) Add(c);
        }
    }

    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
            : this(propertyName, dataSource, dataMember, null)
        {
        }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }

        // Reads the dotted member path from the binding's own source, else from the current row.
        internal string Formate(object linha)
        {
            object valor = XtraReport.LeiaCaminho(DataSource ?? linha, DataMember);
            if (valor == null) return "";
            return string.IsNullOrEmpty(FormatString) ? valor.ToString() : string.Format(FormatString, valor);
        }
    }

    public class XRBindingCollection : Collection<XRBinding>
    {
        public void AddRange(XRBinding[] bindings)
        {
            foreach (var b in bindings) Add(b);
        }

        public XRBinding this[string propertyName] => this.FirstOrDefault(b => b.PropertyName == propertyName);
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
    }

    public class XRLine : XRControl
    {
        internal override IEnumerable<string> TextosProprios()
        {
            return new[] { "----------" };
        }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }

        internal override IEnumerable<string> TextosProprios()
        {
            return Image == null ? Enumerable.Empty<string>() : new[] { "[imagem]" };
        }
    }

    public class XRTable : XRControl
    {
        public XRTable()
        {
            Rows = new XRTableRowCollection(this);
        }

        public XRTableRowCollection Rows { get; }

        internal override IEnumerable<XRControl> Filhos()
        {
            return Rows.Cast<XRControl>().Concat(Controls);
        }

        // Adds a cell to the right of the given one, in that cell's row.
        public void InsertColumnToRight(XRTableCell celula)
        {
            var linha = (XRTableRow)celula.Parent;
            linha.Cells.Insert(linha.Cells.IndexOf(celula) + 1, new XRTableCell { Weight = celula.Weight });
        }
    }

    public class XRTableRowCollection : Collection<XRTableRow>
    {
        private readonly XRTable _tabela;

        public XRTableRowCollection(XRTable tabela)
        {
            _tabela = tabela;
        }

        protected override void InsertItem(int index, XRTableRow item)
        {
            item.Parent = _tabela;
            base.InsertItem(index, item);
        }

        public void AddRange(XRTableRow[] linhas)
        {
            foreach (var l in linhas) Add(l);
        }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Cells = new XRTableCellCollection(this);
        }

        public double Weight { get; set; } = 1;
        public XRTableCellCollection Cells { get; }

        internal override IEnumerable<XRControl> Filhos()
        {
            return Cells;
        }

        // A row prints as one line: its cells' texts joined by a bar.
        internal override IEnumerable<string> Imprima(object linha)
        {
            var textos = base.Imprima(linha).ToList();
            return textos.Count == 0 ? textos : new List<string> { string.Join(" | ", textos) };
        }
    }

    public class XRTableCellCollection : Collection<XRTableCell>
    {
        private readonly XRTableRow _linha;

        public XRTableCellCollection(XRTableRow linha)
        {
            _linha = linha;
        }

        protected override void InsertItem(int index, XRTableCell item)
        {
            item.Parent = _linha;
            base.InsertItem(index, item);
        }

        public void AddRange(XRTableCell[] celulas)
        {
            foreach (var c in celulas) Add(c);
        }
    }

    public class XRTableCell : XRControl
    {
        public double Weight { get; set; } = 1;

        public XRTableCell NextCell
        {
            get
            {
                var cells = ((XRTableRow)Parent).Cells;
                int i = cells.IndexOf(this);
                return i + 1 < cells.Count ? cells[i + 1] : null;
            }
        }
    }

    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }

        // The subreport prints its own document inline.
        internal override IEnumerable<string> TextosProprios()
        {
            return ReportSource == null ? Enumerable.Empty<string>() : ReportSource.Gere();
        }
    }
}
