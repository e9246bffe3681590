// Stand-in for the DevExpress controls used by the plug-in's dialogs: the editors of
// DevExpress.XtraEditors. Each derives from the WinForms control that does its work; settings
// that only change the look store their value.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Combo,
        SpinUp,
        SpinDown,
        Ellipsis,
        Close
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        Style3D
    }

    /// <summary>A button drawn in an editor (look-only).</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Glyph)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    /// <summary>The items of a radio group; any change rebuilds the group's radio buttons.</summary>
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        private readonly Action changed;

        internal RadioGroupItemCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(IEnumerable<RadioGroupItem> items)
        {
            foreach (var item in items)
                Items.Add(item);
            changed();
        }

        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            changed();
        }

        protected override void SetItem(int index, RadioGroupItem item)
        {
            base.SetItem(index, item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }

    /// <summary>The items of a combo box edit: a view of the WinForms combo's own list.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly ComboBox.ObjectCollection items;

        internal ComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public int Add(object item)
        {
            return items.Add(item);
        }

        public void AddRange(IEnumerable items)
        {
            foreach (var item in items)
                this.items.Add(item);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        None,
        Default,
        Horizontal,
        Vertical
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
    }

    public class FormIconOptions
    {
        private readonly Form owner;

        internal FormIconOptions(Form owner)
        {
            this.owner = owner;
        }

        public bool ShowIcon
        {
            get { return owner.ShowIcon; }
            set { owner.ShowIcon = value; }
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        /// <summary>
        /// This stub ignores lookAndFeel and shows a plain WinForms message box, unlike DevExpress,
        /// which draws a skinned message box in the given look and feel.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }

    public class SimpleButton : Button
    {
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
            // Appearance.ForeColor is applied to the label; the other appearance settings are look-only.
            Appearance.Changed += (sender, e) => ForeColor = Appearance.ForeColor;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// The label fits its text unless this is None, so text is not cut when the font is wider
        /// than the one the designer measured with.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.None;
            }
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; }

        /// <summary>Raised whenever the text changes.</summary>
        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            DecimalPlaces = 2;
            Properties = new RepositoryItemSpinEdit(this);
        }

        public RepositoryItemSpinEdit Properties { get; }

        /// <summary>Value as an object.</summary>
        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }
    }

    public class PictureEdit : PictureBox
    {
        private SuperToolTip superTip;
        private ToolTipController toolTipController;

        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
            Properties = new RepositoryItemPictureEdit(this);
        }

        public RepositoryItemPictureEdit Properties { get; }

        /// <summary>The image shown.</summary>
        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }

        /// <summary>Tip shown, as plain text, when the mouse rests on the picture.</summary>
        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                CurrentController.SetSuperTip(this, superTip);
            }
        }

        /// <summary>Shows the tip; the shared default one when none is set.</summary>
        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                CurrentController.SetSuperTip(this, null);
                toolTipController = value;
                CurrentController.SetSuperTip(this, superTip);
            }
        }

        private ToolTipController CurrentController
        {
            get { return toolTipController ?? ToolTipController.Default; }
        }
    }

    /// <summary>A panel holding one real radio button per item of Properties.Items, stacked evenly.</summary>
    public class RadioGroup : Panel
    {
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private bool updating;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup(this);
        }

        public RepositoryItemRadioGroup Properties { get; }

        /// <summary>Raised when SelectedIndex changes, by code or by a click.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>Index of the checked item; -1 when none is (also for an index out of range).</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < 0 || value >= buttons.Count)
                    value = -1;
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                CheckSelectedButton();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void CreateButtons()
        {
            SuspendLayout();
            foreach (var button in buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            buttons.Clear();
            foreach (var item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, TabIndex = buttons.Count };
                button.CheckedChanged += OnButtonCheckedChanged;
                buttons.Add(button);
                Controls.Add(button);
            }
            if (selectedIndex >= buttons.Count)
                SelectedIndex = -1;
            else
                CheckSelectedButton();
            ResumeLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (buttons.Count == 0)
                return;
            var area = DisplayRectangle;
            int rowHeight = area.Height / buttons.Count;
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].Bounds = new Rectangle(area.Left + 2, area.Top + i * rowHeight, Math.Max(0, area.Width - 4), rowHeight);
        }

        private void CheckSelectedButton()
        {
            updating = true;
            try
            {
                for (int i = 0; i < buttons.Count; i++)
                    buttons[i].Checked = i == selectedIndex;
            }
            finally
            {
                updating = false;
            }
        }

        private void OnButtonCheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (!updating && button.Checked)
                SelectedIndex = buttons.IndexOf(button);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>Look-only; hides Panel.BorderStyle.</summary>
        public new BorderStyles BorderStyle { get; set; }

        // Every setting takes effect at once, so there is nothing to defer between these two.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A group box; Text is the caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
