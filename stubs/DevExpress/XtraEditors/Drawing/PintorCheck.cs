// Stand-ins for DevExpress' editor painting (DevExpress.Utils.Drawing.GraphicsCache,
// XtraEditors.ViewInfo.CheckEditViewInfo, XtraEditors.Drawing.CheckEditPainter and
// ControlGraphicsInfoArgs): a check editor drawn as a Windows Forms check box.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public Graphics Graphics { get; }

        public void Dispose() { }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public object EditValue { get; set; }
        public Rectangle Bounds { get; set; }

        public virtual void CalcViewInfo(Graphics g) { }
    }

    public class CheckEditViewInfo : BaseEditViewInfo
    {
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.ViewInfo;

    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo;
            Cache = cache;
            Bounds = bounds;
        }

        public BaseEditViewInfo ViewInfo { get; }
        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
    }

    public class BaseEditPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info) { }
    }

    /// <summary>Draws a check box centred in the bounds, checked when EditValue is true.</summary>
    public class CheckEditPainter : BaseEditPainter
    {
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            int lado = Math.Min(13, Math.Min(info.Bounds.Width, info.Bounds.Height));
            var caixa = new Rectangle(info.Bounds.X + (info.Bounds.Width - lado) / 2, info.Bounds.Y + (info.Bounds.Height - lado) / 2, lado, lado);
            ControlPaint.DrawCheckBox(info.Cache.Graphics, caixa, Equals(info.ViewInfo.EditValue, true) ? ButtonState.Checked : ButtonState.Normal);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;

    public partial class RepositoryItem
    {
        public virtual BaseEditViewInfo CreateViewInfo() { return new BaseEditViewInfo(); }
        public virtual BaseEditPainter CreatePainter() { return new BaseEditPainter(); }
    }

    public partial class RepositoryItemCheckEdit
    {
        public override BaseEditViewInfo CreateViewInfo() { return new CheckEditViewInfo(); }
        public override BaseEditPainter CreatePainter() { return new CheckEditPainter(); }
    }
}
