// Stand-in for the DevExpress controls used by the plug-in's dialogs: the editors' Properties
// objects (DevExpress.XtraEditors.Repository). Each is bound to the control it configures, and
// passes the settings that change behaviour on to that control; the others just store a value.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Base of the editors' settings: appearance and BeginInit/EndInit.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        protected RepositoryItem(Control owner)
        {
            // Appearance.ForeColor is applied to the control (Empty gives back the control's own
            // default colour); the other appearance settings are look-only.
            var defaultForeColor = owner.ForeColor;
            Appearance.Changed += (sender, e) => owner.ForeColor = Appearance.ForeColor.IsEmpty ? defaultForeColor : Appearance.ForeColor;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        // Every setting takes effect at once, so there is nothing to defer between these two.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Edit mask of a text editor (look-only).</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit(Control owner) : base(owner)
        {
        }

        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo EditFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit(Control owner) : base(owner)
        {
        }

        /// <summary>Buttons drawn in the editor (look-only: the WinForms control has its own).</summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxEdit owner;
        private TextEditStyles textEditStyle = TextEditStyles.Standard;

        public RepositoryItemComboBox(ComboBoxEdit owner) : base(owner)
        {
            this.owner = owner;
            Items = new ComboBoxItemCollection(owner.Items);
        }

        /// <summary>The combo box's own item list.</summary>
        public ComboBoxItemCollection Items { get; }

        public bool Sorted
        {
            get { return owner.Sorted; }
            set { owner.Sorted = value; }
        }

        /// <summary>DisableTextEditor makes the combo a drop-down list; otherwise its text can be typed.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                owner.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private readonly SpinEdit owner;
        private decimal minValue;
        private decimal maxValue;

        public RepositoryItemSpinEdit(SpinEdit owner) : base(owner)
        {
            this.owner = owner;
            ApplyRange();
        }

        /// <summary>False shows whole numbers only (no decimal places).</summary>
        public bool IsFloatValue
        {
            get { return owner.DecimalPlaces != 0; }
            set { owner.DecimalPlaces = value ? 2 : 0; }
        }

        public decimal MinValue
        {
            get { return minValue; }
            set
            {
                minValue = value;
                ApplyRange();
            }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                ApplyRange();
            }
        }

        // MinValue and MaxValue both at 0 mean no limits. The control clamps its value to the new
        // range, so a value set before the range (as the designer does) is kept when it fits.
        private void ApplyRange()
        {
            bool unlimited = minValue == 0 && maxValue == 0;
            owner.Maximum = unlimited ? decimal.MaxValue : Math.Max(minValue, maxValue);
            owner.Minimum = unlimited ? decimal.MinValue : minValue;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit owner;

        public RepositoryItemCheckEdit(CheckEdit owner) : base(owner)
        {
            this.owner = owner;
        }

        /// <summary>The check box's text.</summary>
        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public RepositoryItemPictureEdit(PictureEdit owner) : base(owner)
        {
        }

        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup(RadioGroup owner) : base(owner)
        {
            Items = new RadioGroupItemCollection(owner.CreateButtons);
        }

        /// <summary>The choices; the radio group makes one radio button per item.</summary>
        public RadioGroupItemCollection Items { get; }

        public BorderStyles BorderStyle { get; set; }
    }
}
