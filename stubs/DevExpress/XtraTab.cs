// Stand-in for the DevExpress WinForms controls (not available here): the tab control. TabPages
// holds every page, hidden ones too; a page whose PageVisible is false is taken off the
// WinForms tab strip and put back at its own position when it is shown again.

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Each change to TabPages and each PageVisible set on a page once added goes through
    /// UpdatePage, which compares whether the page is on the strip with whether it should be; a
    /// page to show goes after the earlier TabPages entries already on the strip, so with A, B, C
    /// and B hidden, showing B inserts it at 1.
    /// </summary>
    public class XtraTabControl : TabControl
    {
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public new XtraTabPageCollection TabPages { get; }

        public int SelectedTabPageIndex
        {
            get
            {
                return TabPages.IndexOf(SelectedTab as XtraTabPage);
            }
            set
            {
                // A hidden page cannot be selected.
                if (value >= 0 && value < TabPages.Count && TabPages[value].PageVisible)
                    SelectedTab = TabPages[value];
            }
        }

        internal void UpdatePage(XtraTabPage page)
        {
            bool shown = base.TabPages.Contains(page);
            bool wanted = page.PageVisible && TabPages.Contains(page);
            if (wanted && !shown)
            {
                int position = 0;
                for (int index = 0; TabPages[index] != page; index++)
                {
                    if (base.TabPages.Contains(TabPages[index]))
                        position++;
                }
                base.TabPages.Insert(position, page);
            }
            else if (!wanted && shown)
            {
                base.TabPages.Remove(page);
            }
        }
    }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        internal XtraTabControl OwnerControl { get; set; }

        public bool PageVisible
        {
            get
            {
                return pageVisible;
            }
            set
            {
                pageVisible = value;
                OwnerControl?.UpdatePage(this);
            }
        }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(IEnumerable<XtraTabPage> pages)
        {
            foreach (XtraTabPage page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, XtraTabPage page)
        {
            base.InsertItem(index, page);
            page.OwnerControl = owner;
            owner.UpdatePage(page);
        }

        protected override void SetItem(int index, XtraTabPage page)
        {
            XtraTabPage oldPage = this[index];
            base.SetItem(index, page);
            owner.UpdatePage(oldPage);
            page.OwnerControl = owner;
            owner.UpdatePage(page);
        }

        protected override void RemoveItem(int index)
        {
            XtraTabPage page = this[index];
            base.RemoveItem(index);
            owner.UpdatePage(page);
        }

        protected override void ClearItems()
        {
            List<XtraTabPage> pages = new List<XtraTabPage>(this);
            base.ClearItems();
            foreach (XtraTabPage page in pages)
                owner.UpdatePage(page);
        }
    }
}
