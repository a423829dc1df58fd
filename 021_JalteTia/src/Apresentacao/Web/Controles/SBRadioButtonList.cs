/*
 * Renders a radio-button list whose buttons can be declared in markup as SBRadioButton objects or
 * supplied as ordinary list items. On render and on postback, transfereLista rebuilds Items from
 * the declared buttons when there are any. Render then hands layout to RepeatInfo, which calls
 * back through IRepeatInfoUser.RenderItem once per item. Each item is drawn by configuring one
 * SBRadioButton with that item's text, value and checked state. On postback, LoadPostData matches
 * the posted value against item values and sets need_raise when the selection changed, so that
 * RaisePostDataChangedEvent can fire SelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

using JalteTia.Globalizacao;

namespace JalteTia.Apresentacao.Web.Controles
{
    /// <summary>
    /// Validators read SelectedItem, so a validator attached to this list checks the chosen item
    /// rather than a text value.
    /// </summary>
    [ValidationProperty("SelectedItem")]
    [SupportsEventValidation]
    [AspNetHostingPermission(SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class SBRadioButtonList : System.Web.UI.WebControls.ListControl, IRepeatInfoUser, INamingContainer, IPostBackDataHandler
    {
        /// <summary>
        /// LoadPostData sets this when the posted value selects a different index than before;
        /// RaisePostDataChangedEvent reads it to decide whether to fire SelectedIndexChanged.
        /// </summary>
        bool need_raise;
        
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
         public string Text;

        [Bindable(true)]
        [DefaultValue("")]
        [Localizable(true)]
        [Category("Sabre")]
        public string MetodoValidador
        {
            // The constructor assigns an empty string, so the ViewState entry is present before
            // this getter is first read.
            get
            {
                return ViewState["__ValidatorMethod"].ToString();
            }
            set
            {
                ViewState["__ValidatorMethod"] = value;
            }
        }

        /// <summary>
        /// Holds the control's own TabIndex while Render has set it to 0; RenderItem copies this
        /// value to every button.
        /// </summary>
        short tabIndex = 0;

        /// <summary>
        /// When this list holds any buttons, transfereLista replaces Items with one entry per
        /// button, in this order.
        /// </summary>
        private List<SBRadioButton> _rbtList=new List<SBRadioButton>();

        public SBRadioButtonList()
        {
            // Copies any list items that already exist into buttons, keeping each item's value,
            // selection and enabled state.
            recarregaLista();
            MetodoValidador=string.Empty;
        }

        private void recarregaLista()
        {
            foreach (ListItem li in Items)
            {
                SBRadioButton r = new SBRadioButton();

                r.Indice = li.Value;
                r.Checked = li.Selected;
                r.Enabled = li.Enabled;

                _rbtList.Add(r);
            }
        }

        /// <summary>
        /// Markup writes the declared buttons as inner content into this list, which is the source
        /// transfereLista uses.
        /// </summary>
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<SBRadioButton> ListaSBRadioButtons
        {
            get
            {
                return _rbtList;
            }
        }

        [Browsable(false)]
        public override ListItemCollection Items
        {
            get
            {
                return base.Items;
            }
        }


        [Category("Layout"), Description(""), DefaultValue(-1)]
        public virtual int CellPadding
        {
            get
            {
                // Returns -1 without forcing the style to be created, so reading the property does
                // not create a TableStyle.
                if (!ControlStyleCreated)
                    return -1;
                // The cast holds because CreateControlStyle always returns a TableStyle.
                return ((TableStyle)ControlStyle).CellPadding;
            }
            set
            {
                ((TableStyle)ControlStyle).CellPadding = value;
            }
        }

        [Category("Layout"), DefaultValue(-1), Description("")]
        public virtual int CellSpacing
        {
            get
            {
                if (!ControlStyleCreated)
                    return -1;
                return ((TableStyle)ControlStyle).CellSpacing;
            }
            set
            {
                ((TableStyle)ControlStyle).CellSpacing = value;
            }
        }

        [Category("Layout"), DefaultValue(0), Description("")]
        public virtual int RepeatColumns
        {
            get
            {
                return ViewState["RepeatColumns"] == null ? 0 : (int)ViewState["RepeatColumns"];
            }
            set
            {
                // Zero is allowed and is the default when nothing is stored; only negative counts
                // are rejected.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("The number of columns is set to a negative value.");
                ViewState["RepeatColumns"] = value;
            }
        }

        [Category("Layout"), DefaultValue(RepeatDirection.Vertical), Description("")]
        public virtual RepeatDirection RepeatDirection
        {
            get
            {
                return ViewState["RepeatDirection"] != null ? (RepeatDirection)ViewState["RepeatDirection"] :
                   RepeatDirection.Vertical;
            }
            set
            {
                if (value != RepeatDirection.Horizontal && value != RepeatDirection.Vertical)
                    throw new ArgumentOutOfRangeException("he display direction of the list is not one of the RepeatDirection values.");
                ViewState["RepeatDirection"] = value;
            }
        }

        [Category("Layout"), Description(""), DefaultValue(RepeatLayout.Table)]
        public virtual RepeatLayout RepeatLayout
        {
            get
            {
                return ViewState["RepeatLayout"] != null ? (RepeatLayout)ViewState["RepeatLayout"] :
                  RepeatLayout.Table;
            }
            set
            {
                if (value != RepeatLayout.Flow && value != RepeatLayout.Table)
                    throw new ArgumentOutOfRangeException("The radio buttons layout is not one of the RepeatLayout values.");
                ViewState["RepeatLayout"] = value;
            }
        }

        [Category("Appearance"), DefaultValue((object)TextAlign.Right), Description("")]
        public virtual TextAlign TextAlign
        {
            get
            {
                return ViewState["TextAlign"] != null ? (TextAlign)ViewState["TextAlign"] :
                   TextAlign.Right;
            }
            set
            {
                if (value != TextAlign.Left && value != TextAlign.Right)
                    throw new ArgumentOutOfRangeException("The label text alignment associated with the radio buttons is not one of the TextAlign values.");
                ViewState["TextAlign"] = value;
            }
        }

        bool IRepeatInfoUser.HasFooter
        {
            get
            {
                return false;
            }
        }

        bool IRepeatInfoUser.HasHeader
        {
            get
            {
                return false;
            }
        }

        bool IRepeatInfoUser.HasSeparators
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// RepeatInfo calls RenderItem once for each index below this count, so Items must already
        /// hold the final list before rendering starts.
        /// </summary>
        int IRepeatInfoUser.RepeatedItemCount
        {
            get
            {
                return Items.Count;
            }
        }

        protected override Style CreateControlStyle()
        {
            // Binding the style to this control's ViewState keeps CellPadding and CellSpacing
            // across postbacks.
            return new TableStyle(ViewState);
        }

        protected virtual Style GetItemStyle(ListItemType itemType,
            int repeatIndex)
        {
            return null;
        }

        /// <summary>
        /// RepeatInfo calls this for each index from 0 to Items.Count - 1. When _rbtList has
        /// entries, it is indexed by that same number, so it must hold at least as many buttons as
        /// Items. Render ensures this by calling transfereLista first.
        /// </summary>
        protected virtual void RenderItem(ListItemType itemType, int repeatIndex, RepeatInfo repeatInfo, HtmlTextWriter writer)
        {
            SBRadioButton r = _rbtList.Count == 0 ? new SBRadioButton() : _rbtList[repeatIndex];

            r.Text = Items[repeatIndex].Text;

            // Appending the index gives each button a distinct id. For example, a list with
            // ClientID "f_lst" produces "f_lst_0", "f_lst_1" and so on.
            r.ID = this.ClientID + "_" + repeatIndex.ToString();

            // The posted value is the item's Value, which LoadPostData compares against.
            r.Attributes["value"] = Items[repeatIndex].Value;

            r.TextAlign = TextAlign;

            // Every button gets the list's UniqueID as its group, so the buttons form one mutually
            // exclusive group.
            r.GroupName = this.UniqueID;

            // The button is never added to Controls, so its Page is assigned directly before it
            // renders on its own.
            r.Page = this.Page;

            r.Checked = Items[repeatIndex].Selected;

            r.AutoPostBack = this.AutoPostBack;

            r.Enabled = this.Enabled;

            // Uses the value saved by Render, because the control's own TabIndex is 0 while the
            // repeater is running.
            r.TabIndex = this.tabIndex;

            r.RenderControl(writer);
        }

        protected virtual bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            // When no button was chosen, val is null and matches no item, so the method returns
            // false.
            string val = postCollection[postDataKey];
            // Buttons declared in markup become Items only at render, after view state is saved,
            // so Items are rebuilt from them before the posted value is matched.
            transfereLista();
            ListItemCollection items = Items;
            int count = items.Count;
            int old = SelectedIndex;
            // Only the first item whose Value equals the posted value is used. For example, with
            // values "A", "B", "C", an old index of 0 and a posted "C", SelectedIndex becomes 2,
            // need_raise is set, and only the third button stays checked.
            for (int i = 0; i < count; i++)
            {
                ListItem item = items[i];

                if (item == null || val != item.Value)
                    continue;

                if (i != old)
                {
                    SelectedIndex = i;
                    need_raise = true;
                }
                // Keeps the declared buttons in step with the new selection, so the next
                // transfereLista does not restore the old choice.
                for (int j = 0; j < _rbtList.Count; j++)
                    _rbtList[j].Checked = (j == i);
                // Returns true on any match, even when the index did not change; the event itself
                // fires only when need_raise is set.
                return true;
            }

            return false;
        }

        protected virtual void RaisePostDataChangedEvent()
        {
            if (need_raise)
                OnSelectedIndexChanged(EventArgs.Empty);
        }

        #region IPostBackDataHandler Members

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            return LoadPostData(postDataKey, postCollection);
        }

         void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            RaisePostDataChangedEvent();
        }

        #endregion

        Style IRepeatInfoUser.GetItemStyle(ListItemType itemType, int repeatIndex)
        {
            return GetItemStyle(itemType, repeatIndex);
        }

        void IRepeatInfoUser.RenderItem(ListItemType itemType, int repeatIndex, RepeatInfo repeatInfo, HtmlTextWriter writer)
        {
            RenderItem(itemType, repeatIndex, repeatInfo, writer);
        }

        /// <summary>
        /// The removal loop runs only when buttons exist. With no declared buttons, Items is left
        /// unchanged and the foreach adds nothing.
        /// </summary>
        private void transfereLista()
        {
            // Removing from the end keeps the remaining indices valid while the collection
            // shrinks.
            for (int i = Items.Count - 1; i >= 0 && _rbtList.Count > 0; i--)
            {
                Items.RemoveAt(i);
            }

            int ind = 0;
            foreach (SBRadioButton rbt in _rbtList)
            {
                ListItem li = new ListItem();

                li.Value = rbt.Indice;
                li.Selected = rbt.Checked;
                li.Enabled=rbt.Enabled;
                

                Items.Add(li);
                // If several buttons are checked, the last one checked decides SelectedIndex. For
                // example, three buttons with only the second checked give three items and
                // SelectedIndex 1.
                if (rbt.Checked) SelectedIndex = ind;
                ind++;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {

            // Items must be rebuilt before RepeatInfo reads RepeatedItemCount and calls
            // RenderItem.
            transfereLista();

            RepeatInfo info = new RepeatInfo();
            info.RepeatColumns = RepeatColumns;
            info.RepeatDirection = RepeatDirection;
            info.RepeatLayout = RepeatLayout;

            // RenderRepeater copies base attributes such as TabIndex from this control onto the
            // outer element. The value is saved and zeroed so only the buttons get it, then
            // restored after rendering.
            this.tabIndex = this.TabIndex;

            this.TabIndex = 0;

            info.RenderRepeater(writer, this, ControlStyle, this);

            this.TabIndex = this.tabIndex;
        }
    }
}
