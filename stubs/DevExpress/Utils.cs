// Stand-in for the DevExpress controls used by the plug-in's dialogs: the helper types of
// DevExpress.Utils (appearance, formats, tool tips) and DevExpress.LookAndFeel. Written from the
// callers only; look-only settings just store their value.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    /// <summary>Display format of an editor (look-only).</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;
        public FormatType FormatType { get; set; }
    }

    /// <summary>Text alignment of an appearance (look-only).</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>Which appearance settings are in use (look-only).</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// Colours and text options of a control. The control that owns it applies ForeColor (through
    /// Changed); BackColor, Options and TextOptions are look-only.
    /// </summary>
    public class AppearanceObject
    {
        private Color foreColor = Color.Empty;

        internal event EventHandler Changed;

        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public Color BackColor { get; set; } = Color.Empty;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class ToolTipItem
    {
        public string Text { get; set; } = string.Empty;
    }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

        /// <summary>The items' texts, one per line, as shown in a plain tool tip.</summary>
        internal string Text
        {
            get { return string.Join(Environment.NewLine, Items.Select(item => item.Text)); }
        }
    }

    /// <summary>Shows super tips as plain WinForms tool tips.</summary>
    public class ToolTipController : Component
    {
        private static ToolTipController defaultController;
        private readonly ToolTip toolTip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>The controller used by controls that have none of their own.</summary>
        internal static ToolTipController Default
        {
            get { return defaultController ?? (defaultController = new ToolTipController()); }
        }

        /// <summary>Milliseconds the tip stays up.</summary>
        public int AutoPopDelay
        {
            get { return toolTip.AutoPopDelay; }
            set { toolTip.AutoPopDelay = value; }
        }

        internal void SetSuperTip(Control control, SuperToolTip superTip)
        {
            toolTip.SetToolTip(control, superTip?.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings; only the shared default instance is used.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
    }
}
