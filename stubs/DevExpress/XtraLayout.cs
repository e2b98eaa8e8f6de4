// Stand-in for the DevExpress WinForms controls (not available here): the layout control. It
// is a panel that holds the controls added to it at their own location and size; the layout
// items and groups only keep what the designer sets on them and place nothing, but each item's
// visible caption is shown as a label left of its control.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }

    /// <summary>
    /// Scrolls when the controls reach beyond its client area.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControl()
        {
            AutoScroll = true;
        }

        public LayoutControlGroup Root { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Where the layout fills its form, the form grows to show every control at its own place.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            AddCaptions(Root);
            Form form = Parent as Form;
            if (Dock != DockStyle.Fill || form == null || Controls.Count == 0)
            {
                return;
            }
            int right = Controls.Cast<Control>().Max(control => control.Right) + Padding.Right + 12;
            int bottom = Controls.Cast<Control>().Max(control => control.Bottom) + Padding.Bottom + 12;
            form.ClientSize = new Size(Math.Max(form.ClientSize.Width, right), Math.Max(form.ClientSize.Height, bottom));
        }

        /// <summary>
        /// Adds the caption of each control item under the given item, through its groups, as a
        /// label of the caption's width just left of the item's control.
        /// </summary>
        private void AddCaptions(BaseLayoutItem item)
        {
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (controlItem != null && controlItem.Control != null && controlItem.TextVisible && !string.IsNullOrEmpty(controlItem.Text))
            {
                Control control = controlItem.Control;
                int width = controlItem.TextSize.Width + 4;
                Controls.Add(new Label { Text = controlItem.Text, Bounds = new Rectangle(control.Left - width, control.Top, width, control.Height), TextAlign = ContentAlignment.MiddleLeft });
            }
            IEnumerable<BaseLayoutItem> children = (item as LayoutControlGroup)?.Items ?? (item as TabbedControlGroup)?.TabPages ?? Enumerable.Empty<BaseLayoutItem>();
            foreach (BaseLayoutItem child in children)
            {
                AddCaptions(child);
            }
        }
    }

    public class BaseLayoutItem : ISupportInitialize
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string CustomizationFormText { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Size MinSize { get; set; }

        public Size MaxSize { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public Size TextSize { get; set; }

        public bool TextVisible { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();

        public bool GroupBordersVisible { get; set; } = true;

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
    }

    public class TabbedControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> TabPages { get; } = new List<BaseLayoutItem>();

        public LayoutControlGroup SelectedTabPage { get; set; }

        public int SelectedTabPageIndex { get; set; }
    }
}
