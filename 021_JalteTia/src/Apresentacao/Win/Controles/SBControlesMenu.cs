using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms.Layout;
using System.Resources;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{
    #region SbToolStrip
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    [Designer("System.Windows.Forms.Design.ToolStripDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [DefaultProperty("Items")]
    [DefaultEvent("ItemClicked")]
    [Description("DescriptionToolStrip")]
    [DesignerSerializer("System.Windows.Forms.Design.ToolStripCodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
        "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class SbToolStrip : ToolStrip, ISBControle
    {
        #region Override components

        #region Appearance events
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("ControlOnAutoSizeChangedDescr")]
        [Category("CatPropertyChanged")]
        public new event EventHandler AutoSizeChanged
        {
            add { base.AutoSizeChanged += value; }
            remove { base.AutoSizeChanged -= value; }
        }

        [Browsable(false)]
        public new event EventHandler CausesValidationChanged
        {
            add { base.CausesValidationChanged += value; }
            remove { base.CausesValidationChanged -= value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event ControlEventHandler ControlAdded
        {
            add { base.ControlAdded += value; }
            remove { base.ControlAdded -= value; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event ControlEventHandler ControlRemoved
        {
            add { base.ControlRemoved += value; }
            remove { base.ControlRemoved -= value; }
        }

        [Browsable(false)]
        public new event EventHandler CursorChanged
        {
            add { base.CursorChanged += value; }
            remove { base.CursorChanged -= value; }
        }

        [Browsable(false)]
        public new event EventHandler ForeColorChanged
        {
            add { base.ForeColorChanged += value; }
            remove { base.ForeColorChanged -= value; }
        }
        #endregion

        #region Method Overrides
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Control GetChildAtPoint(Point point)
        {
            return base.GetChildAtPoint(point);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Control GetChildAtPoint(Point pt, GetChildAtPointSkip skipValue)
        {
            return base.GetChildAtPoint(pt, skipValue);
        }

        public new ToolStripItem GetItemAt(int x, int y)
        {
            return GetItemAt(new Point(x, y));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            return base.ProcessCmdKey(ref m, keyData);
        }

        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            return base.ProcessDialogKey(keyData);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public new void ResetMinimumSize()
        {
            base.ResetMinimumSize();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public new void SetAutoScrollMargin(int x, int y)
        {
            base.SetAutoScrollMargin(x, y);
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(base.ToString());

            sb.Append(", Name: ");
            sb.Append(Name);

            return sb.ToString();
        }
        #endregion
        
        #endregion

        #region Overrides

        [DefaultValue(false)]
        [Category("CatBehavior")]
        [Description("ToolStripAllowItemReorderDescr")]
        public new bool AllowItemReorder
        {
            get
            {
                return base.AllowItemReorder;
            }
            set
            {
                base.AllowItemReorder = value;
            }
        }

        [DefaultValue(true)]
        [Category("CatBehavior")]
        [Description("ToolStripAllowMergeDescr")]
        public new bool AllowMerge
        {
            get
            {
                return base.AllowMerge;
            }
            set
            {
                base.AllowMerge = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Size AutoScrollMargin
        {
            get
            {
                return base.AutoScrollMargin;
            }
            set
            {
                base.AutoScrollMargin = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Size AutoScrollMinSize
        {
            get
            {
                return base.AutoScrollMinSize;
            }
            set
            {
                base.AutoScrollMinSize = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Point AutoScrollPosition
        {
            get
            {
                return base.AutoScrollPosition;
            }
            set
            {
                base.AutoScrollPosition = value;
            }
        }

        [DefaultValue(true)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }

        [Category("CatAppearance")]
        [Description("ToolStripBackColorDescr")]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        internal bool CanHotTrack
        {
            get
            {
                if (!Focused)
                    return !ContainsFocus;

                return true;
            }
        }
        
        [DefaultValue(true)]
        [Category("CatLayout")]
        [Description("ToolStripCanOverflowDescr")]
        public new bool CanOverflow
        {
            get
            {
                return base.CanOverflow;
            }
            set
            {
                base.CanOverflow = value;
            }
        }

        [DefaultValue(false)]
        [Browsable(false)]
        public new bool CausesValidation
        {
            get
            {
                return base.CausesValidation;
            }
            set
            {
                base.CausesValidation = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Control.ControlCollection Controls
        {
            get
            {
                return base.Controls;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set
            {
                base.Cursor = value;
            }
        }

        [Category("CatBehavior")]
        [Browsable(false)]
        [Description("ToolStripDefaultDropDownDirectionDescr")]
        public virtual ToolStripDropDownDirection DefaultDropDownDirection
        {
            get
            {
                return base.DefaultDropDownDirection;
            }
            set
            {
                base.DefaultDropDownDirection = value;
            }
        }

        [DefaultValue(DockStyle.Top)]
        public override DockStyle Dock
        {
            get
            {
                return base.Dock;
            }
            set
            {
                base.Dock = value;
            }
        }

        [Browsable(false)]
        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        [Browsable(false)]
        public ToolStripGripDisplayStyle GripDisplayStyle
        {
            get
            {
                return (LayoutStyle == ToolStripLayoutStyle.HorizontalStackWithOverflow) ? ToolStripGripDisplayStyle.Vertical : ToolStripGripDisplayStyle.Horizontal;
            }
        }

        [Category("CatLayout")]
        [Description("ToolStripGripDisplayStyleDescr")]
        public Padding GripMargin
        {
            get
            {
                return base.GripMargin;
            }
            set
            {
                base.GripMargin = value;
            }
        }

        [Browsable(false)]
        public Rectangle GripRectangle
        {
            get
            {
                return base.GripRectangle;
            }
        }

        [Category("CatAppearance")]
        [Description("ToolStripGripStyleDescr")]
        [DefaultValue(ToolStripGripStyle.Visible)]
        public new ToolStripGripStyle GripStyle
        {
            get
            {
                return base.GripStyle;
            }
            set
            {
                base.GripStyle = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool HasChildren
        {
            get
            {
                return base.HasChildren;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new HScrollProperties HorizontalScroll
        {
            get
            {
                return base.HorizontalScroll;
            }
        }

        [Category("CatAppearance")]
        [Browsable(false)]
        [DefaultValue(null)]
        [Description("ToolStripImageListDescr")]
        public new ImageList ImageList
        {
            get
            {
                return base.ImageList;
            }
            set
            {
                base.ImageList = value;
            }
        }

        [Category("CatAppearance")]
        [DefaultValue(typeof(Size), "16,16")]
        [Description("ToolStripImageScalingSizeDescr")]
        public new Size ImageScalingSize
        {
            get
            {
                return base.ImageScalingSize;
            }
            set
            {
                base.ImageScalingSize = value;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new bool IsCurrentlyDragging
        {
            get
            {
                return base.IsCurrentlyDragging;
            }
        }

        [Browsable(false)]
        public bool IsDropDown
        {
            get
            {
                return false;
            }
        }

        [Category("CatData")]
        [Description("ToolStripItemsDescr")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(false)]
        public virtual new ToolStripItemCollection Items
        {
            get
            {
                return base.Items;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public new LayoutSettings LayoutSettings
        {
            get
            {
                return base.LayoutSettings;
            }
            set
            {
                base.LayoutSettings = value;
            }
        }

        [AmbientValue(ToolStripLayoutStyle.StackWithOverflow)]
        [Category("CatLayout")]
        [Description("ToolStripLayoutStyle")]
        public new ToolStripLayoutStyle LayoutStyle
        {
            get
            {
                return base.LayoutStyle;
            }
            set
            {
                base.LayoutStyle = value;
            }
        }

        protected internal virtual Size MaxItemSize
        {
            get
            {
                return DisplayRectangle.Size;
            }
        }

        [Browsable(false)]
        public new Orientation Orientation
        {
            get
            {
                return base.Orientation;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new ToolStripOverflowButton OverflowButton
        {
            get
            {
                return base.OverflowButton;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ToolStripRenderer Renderer
        {
            get
            {
                return base.Renderer;
            }
            set
            {
                base.Renderer = value;
            }
        }

        [Category("CatAppearance")]
        [Description("ToolStripRenderModeDescr")]
        public ToolStripRenderMode RenderMode
        {
            get
            {
                return base.RenderMode;
            }
            set
            {
                base.RenderMode = value;
            }
        }

        [DefaultValue(true)]
        [Category("CatBehavior")]
        [Description("ToolStripShowItemToolTipsDescr")]
        public new bool ShowItemToolTips
        {
            get
            {
                return base.ShowItemToolTips;
            }
            set
            {
                base.ShowItemToolTips = value;
            }
        }

        [DefaultValue(false)]
        [Category("CatLayout")]
        [Description("ToolStripStretchDescr")]
        public bool Stretch
        {
            get
            {
                return base.Stretch;
            }
            set
            {
                base.Stretch = value;
            }
        }

        [DefaultValue(false)]
        [Category("CatBehavior")]
        [DispId(-516)]
        [Description("ControlTabStopDescr")]
        public new bool TabStop
        {
            get
            {
                return base.TabStop;
            }
            set
            {
                base.TabStop = value;
            }
        }

        [DefaultValue(ToolStripTextDirection.Horizontal)]
        [Category("CatAppearance")]
        [Description("ToolStripTextDirectionDescr")]
        public new virtual ToolStripTextDirection TextDirection
        {
            get
            {
                return base.TextDirection;
            }
            set
            {
                base.TextDirection = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new VScrollProperties VerticalScroll
        {
            get
            {
                return base.VerticalScroll;
            }
        }

        public bool Marcado
        {
            get
            {
                return false;
            }

            set
            {
            }
        }

        public bool Habilitado
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }

        public bool Habilitavel
        {
            get
            {
                return true;
            }

            set
            {
            }
        }

        /// <summary>
        /// Indica se o controle pode ser resetado pelo framework.
        /// </summary>
        [DefaultValue(true)]
        public bool Limpavel { get; set; }

        string ISBControle.Nome { get { return Nome; } set { Nome = value; } }

        public string Valor
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        public int ValorInteiro
        {
            get
            {
                return 0;
            }

            set
            {
            }
        }

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public object ValorObjeto
        {
            get
            {
                return Valor;
            }
            set
            {
            }
        }

        public string Nome
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        public void Limpar()
        {
        }

        public string ID { get; set; }
        #endregion
    }
    #endregion

    #region SbToolStripButton
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class SbToolStripButton : ToolStripButton, ISBControle
    {
        #region ISBControle Members

        [Browsable(false)]
        public bool Marcado
        {
            get
            {
                return false;
            }

            set
            {
            }
        }

        [DefaultValue(true)]
        public bool Habilitado
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }

        [DefaultValue(true)]
        public bool Habilitavel
        {
            get
            {
                return true;
            }

            set
            {
            }
        }

        /// <summary>
        /// Indica se o controle pode ser resetado pelo framework.
        /// </summary>
        [DefaultValue(true)]
        public bool Limpavel { get; set; }

        string ISBControle.Nome { get { return Nome; } set { Nome = value; } }

        public string Valor
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        public int ValorInteiro
        {
            get
            {
                return 0;
            }

            set
            {
            }
        }

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public object ValorObjeto
        {
            get
            {
                return Valor;
            }
            set
            {
            }
        }

        public string Nome
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        public void Limpar()
        {
        }

        public string ID { get; set; }

        #endregion
    }
    #endregion
}
