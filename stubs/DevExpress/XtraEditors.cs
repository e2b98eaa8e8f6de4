// Stand-in for the DevExpress WinForms controls (not available here): the editors, as thin
// subclasses of the WinForms controls with the members the GenSurface dialogs use.

using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }

    /// <summary>
    /// A text box whose value is EditValue. A value set from code is shown as its text; typed
    /// text becomes the new EditValue. A RegEx mask refuses typed text that does not match.
    /// </summary>
    public class TextEdit : TextBox
    {
        private object editValue;
        private string acceptedText = "";
        private bool settingText;

        public TextEdit()
            : this(new RepositoryItemTextEdit())
        {
        }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties { get; }

        public object StyleController { get; set; }

        public object EditValue
        {
            get
            {
                return editValue;
            }
            set
            {
                ShowText(Convert.ToString(value), SelectionStart);
                ChangeEditValue(value);
            }
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingText)
            {
                if (!MaskAccepts(Text))
                {
                    // The refused edit is undone and the caret stays where the edit happened.
                    ShowText(acceptedText, SelectionStart - (Text.Length - acceptedText.Length));
                    return;
                }
                acceptedText = Text;
                TextTyped();
            }
            base.OnTextChanged(e);
        }

        private void ShowText(string text, int caret)
        {
            acceptedText = text;
            if (Text != text)
            {
                settingText = true;
                Text = text;
                settingText = false;
            }
            SelectionStart = Math.Max(0, Math.Min(caret, text.Length));
        }

        /// <summary>
        /// Typed text becomes the EditValue at once.
        /// </summary>
        protected virtual void TextTyped()
        {
            ChangeEditValue(Text);
        }

        protected void ChangeEditValue(object value)
        {
            if (Equals(editValue, value))
                return;
            editValue = value;
            OnEditValueChanged(EventArgs.Empty);
        }

        private bool MaskAccepts(string text)
        {
            MaskProperties mask = Properties.Mask;
            if (mask.MaskType != MaskType.RegEx || String.IsNullOrEmpty(mask.EditMask) || text.Length == 0)
                return true;
            Regex regex = new Regex("^(?:" + mask.EditMask + ")$");
            // A partial entry that one more digit would complete (such as "-" or "12.") is kept.
            return regex.IsMatch(text) || regex.IsMatch(text + "0");
        }
    }

    /// <summary>
    /// A text edit whose Value is its EditValue as a decimal (0 when it is not a number). Typed
    /// text becomes the EditValue once, when the field is left. The spin buttons are not drawn.
    /// </summary>
    public class SpinEdit : TextEdit
    {
        public SpinEdit()
            : base(new RepositoryItemSpinEdit())
        {
        }

        public new RepositoryItemSpinEdit Properties
        {
            get
            {
                return (RepositoryItemSpinEdit)base.Properties;
            }
        }

        public decimal Value
        {
            get
            {
                try
                {
                    return Convert.ToDecimal(EditValue);
                }
                catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException)
                {
                    return 0m;
                }
            }
        }

        protected override void TextTyped()
        {
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Text != Convert.ToString(EditValue))
                ChangeEditValue(Text);
            base.OnLeave(e);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }

        public object StyleController { get; set; }
    }

    /// <summary>
    /// A combo box whose EditValue is the selected item, or the text when no item is selected.
    /// A value set from code is shown even when it is not one of the items. With
    /// DisableTextEditor the text cannot be typed.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }

        public object StyleController { get; set; }

        public object EditValue
        {
            get
            {
                return SelectedIndex >= 0 ? SelectedItem : Text;
            }
            set
            {
                SelectedIndex = Items.IndexOf(value);
                Text = Convert.ToString(value);
            }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public SimpleButtonImageOptions ImageOptions { get; }

        public object StyleController { get; set; }
    }

    public class SimpleButtonImageOptions
    {
        private readonly SimpleButton button;

        internal SimpleButtonImageOptions(SimpleButton button)
        {
            this.button = button;
        }

        public System.Drawing.Image Image
        {
            get
            {
                return button.Image;
            }
            set
            {
                button.Image = value;
            }
        }
    }

    public class LabelControl : Label
    {
        public object StyleController { get; set; }
    }

    public class GroupControl : GroupBox
    {
    }

    /// <summary>
    /// A panel with one radio button for each item of Properties.Items, side by side.
    /// </summary>
    public class RadioGroup : Panel
    {
        private int selectedIndex = -1;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup(this);
        }

        public RepositoryItemRadioGroup Properties { get; }

        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                if (value < -1 || value >= Properties.Items.Count || value == selectedIndex)
                    return;
                selectedIndex = value;
                for (int index = 0; index < Controls.Count; index++)
                    ((RadioButton)Controls[index]).Checked = index == selectedIndex;
            }
        }

        internal void CreateButtons()
        {
            Controls.Clear();
            for (int index = 0; index < Properties.Items.Count; index++)
            {
                RadioButton button = new RadioButton();
                button.Text = Properties.Items[index].Description;
                button.Checked = index == selectedIndex;
                button.CheckedChanged += RadioButton_CheckedChanged;
                Controls.Add(button);
            }
            if (selectedIndex >= Properties.Items.Count)
                selectedIndex = -1;
            PlaceButtons();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceButtons();
        }

        private void PlaceButtons()
        {
            if (Controls.Count == 0)
                return;
            int width = ClientSize.Width / Controls.Count;
            for (int index = 0; index < Controls.Count; index++)
                Controls[index].SetBounds(index * width, 0, width, ClientSize.Height);
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (button.Checked)
                SelectedIndex = Controls.IndexOf(button);
        }
    }
}
