// Stand-in for the DevExpress WinForms controls (not available here): the Properties objects
// of the editors.

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Imitates the Properties objects of the editors, most of which forward to their owning
    /// WinForms control; so the combo box's Items is a WinForms ComboBox.ObjectCollection, unlike
    /// DevExpress, whose RepositoryItemComboBox keeps its own ComboBoxItemCollection.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxEdit owner;

        internal RepositoryItemComboBox(ComboBoxEdit owner)
        {
            this.owner = owner;
        }

        public ComboBox.ObjectCollection Items
        {
            get
            {
                return owner.Items;
            }
        }

        /// <summary>
        /// An edit value set before the items were added selects its item once they are there;
        /// a combo box whose text cannot be edited is then a drop-down list.
        /// </summary>
        public override void EndInit()
        {
            if (owner.SelectedIndex < 0 && Items.Contains(owner.Text))
            {
                owner.SelectedIndex = Items.IndexOf(owner.Text);
            }
            if (TextEditStyle == TextEditStyles.DisableTextEditor)
            {
                owner.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit owner;

        internal RepositoryItemCheckEdit(CheckEdit owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get
            {
                return owner.Text;
            }
            set
            {
                owner.Text = value;
            }
        }

        public CheckStyles CheckStyle { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        internal RepositoryItemRadioGroup(RadioGroup owner)
        {
            Items = new RadioGroupItemCollection(owner);
        }

        public RadioGroupItemCollection Items { get; }
    }
}
