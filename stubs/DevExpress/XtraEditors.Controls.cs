// Stand-in for the DevExpress WinForms controls (not available here): the editor buttons,
// styles and radio group items that the GenSurface dialogs set.

using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo
    }

    public enum CheckStyles
    {
        Standard,
        Radio
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    /// <summary>
    /// A button of a button edit. It is kept in Properties.Buttons and not drawn.
    /// </summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Description = description;
        }

        public string Description { get; }
    }

    /// <summary>
    /// The items of a radio group; any change re-creates the group's radio buttons.
    /// </summary>
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        private readonly RadioGroup owner;

        internal RadioGroupItemCollection(RadioGroup owner)
        {
            this.owner = owner;
        }

        public void AddRange(IEnumerable<RadioGroupItem> items)
        {
            foreach (RadioGroupItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            owner.CreateButtons();
        }

        protected override void SetItem(int index, RadioGroupItem item)
        {
            base.SetItem(index, item);
            owner.CreateButtons();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.CreateButtons();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.CreateButtons();
        }
    }
}
