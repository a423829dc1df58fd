// Stand-in for DevExpress.XtraGrid's grid menus: GridMenuEventArgs, GridMenuType, GridStringId and
// GridLocalizer (the captions of the grid's own menu items).
using System;
using System.Collections.Generic;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType { Column }

    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuEventArgs(GridMenuType menuType, DXPopupMenu menu)
        {
            MenuType = menuType;
            Menu = menu;
        }

        public GridMenuType MenuType { get; }
        public DXPopupMenu Menu { get; }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { MenuColumnGroupBox }

    public class GridLocalizer
    {
        /// <summary>
        /// The caption is fixed Portuguese text, unlike the DevExpress default localizer, which
        /// returns its own built-in, culture-dependent captions.
        /// </summary>
        private static readonly IDictionary<GridStringId, string> Textos = new Dictionary<GridStringId, string>
        {
            { GridStringId.MenuColumnGroupBox, "Caixa de agrupamento" }
        };

        public static GridLocalizer Active { get; set; } = new GridLocalizer();

        public virtual string GetLocalizedString(GridStringId id)
        {
            return Textos[id];
        }
    }
}
