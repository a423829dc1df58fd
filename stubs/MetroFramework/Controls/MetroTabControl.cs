// Stand-in for MetroFramework.Controls.MetroTabControl and MetroTabPage: Windows Forms TabControl
// and TabPage.
namespace MetroFramework.Controls
{
    public class MetroTabControl : System.Windows.Forms.TabControl
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroTabPage : System.Windows.Forms.TabPage
    {
        /// <summary>Metro scroll bar looks; a TabPage keeps its own scroll bars.</summary>
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
    }
}
