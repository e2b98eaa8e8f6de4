// Stand-in for the DevExpress WinForms controls (not available here): the layout control. It
// is a panel that holds the controls added to it at their own location and size; the layout
// items and groups only keep what the designer sets on them and place nothing.

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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
