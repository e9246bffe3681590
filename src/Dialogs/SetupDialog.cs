/*
 * Drives a setup form for a multi-export job that holds ten exporter slots; the user edits one
 * slot at a time, and each slot has its own document and page selection, size and resolution
 * filters, image processing and target connector. The constructor and the MultiSettings Display
 * overload copy each stored slot into the private m_Konnector array.
 * lstCurrent_SelectedIndexChanged writes the form into the slot being left and then shows the
 * chosen slot. OK validates the form, flushes the current slot and writes the working array and
 * job-level options into m_Settings. Progress settings are passed to and from the connectors
 * through the CB_Progress.Settings key in the release data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Kofax.Eclipse.Base;

using CB_Multi_3._3.Properties;


namespace CB_Multi_3._3.Dialogs
{
   public partial class SetupDialog : XtraForm
   {
      /// <summary>
      /// Holds the caller's settings object; the slot array reaches it only through
      /// Save(MultiSettings) on OK.
      /// </summary>
      private readonly MultiSettings m_Settings;
      /// <summary>
      /// Holds the designer caption with its {0} and {1} placeholders, read once in Load so the
      /// title can be rebuilt on each licence change.
      /// </summary>
      private string m_CaptionFormat;
      /// <summary>
      /// Working copies of the ten exporter slots; lstCurrent index i edits m_Konnector[i].
      /// </summary>
      private KonnectorSettings[] m_Konnector;
      private readonly IJob m_Job;
      /// <summary>
      /// Fixed timestamp used for every description preview, so the sample stays the same while the
      /// user types.
      /// </summary>
      private readonly DateTime m_SetupStart;
      private readonly List<string> m_IndexFieldValues;
      private readonly IDictionary<string, string> m_ReleaseData;
      private readonly IApplication m_LicenseData;
      /// <summary>
      /// Holds the slot whose values are on screen; -1 means none, so the first selection saves
      /// nothing.
      /// </summary>
      private int m_PreviousExporter = -1;
      /// <summary>
      /// Holds the connector settings blob of the displayed slot; Display loads it, the connector
      /// Setup button rewrites it, and Save(KonnectorSettings) stores it back.
      /// </summary>
      private IDictionary<Guid, byte[]> m_ConnectorSettings = new Dictionary<Guid, byte[]>();
      /// <summary>
      /// Set while chkEnabled rewrites a lstCurrent item, so the resulting index change does not
      /// save and redisplay the slot.
      /// </summary>
      private bool m_DontProcessSelectedIndexChanged;

      internal SetupDialog(MultiSettings settings, ExportConnector connector, IJob job, IDictionary<string, string> releaseData, IApplication licenseData)
      {
         m_Settings = settings;
         m_ReleaseData = releaseData;
         m_LicenseData = licenseData;

         // progress is true only when the release data has no CB_Progress key; the key is then set
         // to empty, so on later setups it is present and the stored progress settings are loaded.
         bool progress = (null == GALRANIA.Common.Utilities.GetKey(m_ReleaseData, "CB_Progress"));
         GALRANIA.Common.Utilities.SetKey(m_ReleaseData, "CB_Progress", string.Empty);
         if (!progress)
            m_Settings.ProgressSettings.Settings = GALRANIA.Common.Utilities.GetKey(m_ReleaseData, "CB_Progress.Settings");

         InitializeComponent();

         m_Job = job;
         var indexFields = new List<string>();
         if (job.IndexFields != null)
            foreach (IIndexField field in job.IndexFields)
               indexFields.Add(field.Label);

         // Menu links are forced into existence before UpdateMenu fills the two description popup
         // menus.
         barManagerForPopupMenu.ForceLinkCreate();
         m_SetupStart = DateTime.Now;
         EvaluateDescriptionBatch.Instance.UpdateMenu(popupMenuDescriptionBatch, popupMenuDescription_ItemClick, indexFields);
         EvaluateDescriptionDocument.Instance.UpdateMenu(popupMenuDescriptionDocument, popupMenuDescription_ItemClick, indexFields);

         lstSplitBatch.Properties.Items.AddRange(indexFields);
         lstListField.Properties.Items.AddRange(indexFields);
         lstDocumentsField.Properties.Items.AddRange(indexFields);
         m_IndexFieldValues = new List<string>();
         foreach (var indexField in indexFields)
            m_IndexFieldValues.Add("@" + indexField);

         // Outside metric regions the unit labels read "in"; the spin values pass through
         // CmToLocal and LocalToCm, and the stored sizes are the centimetre fields.
         if (!RegionInfo.CurrentRegion.IsMetric)
         {
            var units = new[] { lblWidthMinUnit, lblWidthMaxUnit, lblHeightMinUnit, lblHeightMaxUnit };
            foreach (var unit in units)
               unit.Text = "in";
         }

         // Load list of available connectors and display them
         foreach (var connectorInfo in GALRANIA.Common.Utilities.LoadConnectorInfo(ExportConnector.StringId))
            lstConnector.Properties.Items.Add(connectorInfo);

         // Fills m_Konnector here, before Load, because Load builds the lstCurrent entries from
         // that array.
         Display(m_Settings);
      }

      private void SetupDialog_Load(object sender, EventArgs e)
      {
         var screen = Screen.FromControl(this);
         // Width may grow up to the screen's working area, but height is pinned, so the dialog
         // resizes only horizontally.
         MaximumSize = new Size(screen.WorkingArea.Width, Size.Height);
         MinimumSize = new Size(Size.Width, Size.Height);
         m_CaptionFormat = Text;

         // These are static events, so they are unsubscribed in FormClosing; otherwise a closed
         // dialog would stay attached to them.
         GALRANIA.Common.ExportConnectorSettings.Activated += OnActivated;
         GALRANIA.Common.ExportConnectorSettings.Expired += OnExpired;

         for (int i = 0; i < m_Konnector.Length; i++)
         {
            // An item reads "3 *" for enabled slot 3 and "3" for a disabled one;
            // chkEnabled_CheckedChanged keeps this format.
            lstCurrent.Properties.Items.Add(string.Format("{0}{1}", i + 1, m_Konnector[i].Enabled ? " *" : ""));
         }
         // Selecting slot 0 fires lstCurrent_SelectedIndexChanged, which displays the slot without
         // saving, since m_PreviousExporter is still -1.
         lstCurrent.SelectedIndex = 0;

         InitExportConnectorSettings();
      }

      private void SetupDialog_FormClosing(object sender, FormClosingEventArgs e)
      {
         GALRANIA.Common.ExportConnectorSettings.Activated -= OnActivated;
         GALRANIA.Common.ExportConnectorSettings.Expired -= OnExpired;
      }

      private void OnActivated(object sender, EventArgs e)
      {
         InitExportConnectorSettings();
      }

      private void OnExpired(object sender, EventArgs e)
      {
         InitExportConnectorSettings();
      }

      private void InitExportConnectorSettings()
      {
         // Activate is shown while unactivated or expiring, but can be pressed only when
         // ExpressActivated is true.
         btnActivate.Visible = !GALRANIA.Common.ExportConnectorSettings.Instance.IsActivated || GALRANIA.Common.ExportConnectorSettings.Instance.IsExpiring;
         btnActivate.Enabled = GALRANIA.Common.ExportConnectorSettings.Instance.ExpressActivated && btnActivate.Visible;

         // The title suffix is " - Trial mode (Expired)" when expiring and expired, " - Trial
         // mode" when only expiring, " - Demonstration mode" when not activated, and empty
         // otherwise.
         Text = string.Format(m_CaptionFormat, GALRANIA.Common.Utilities.GetAssemblyVersion(GetType()),
            GALRANIA.Common.ExportConnectorSettings.Instance.IsExpiring ? " - Trial mode" + (GALRANIA.Common.ExportConnectorSettings.Instance.IsExpired ? " (Expired)" : "") :
            (GALRANIA.Common.ExportConnectorSettings.Instance.IsActivated ? "" : " - Demonstration mode"));
      }

      private void lstCurrent_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (m_DontProcessSelectedIndexChanged) return;
         // Writes the on-screen values into the slot being left before they are replaced.
         if (-1 != m_PreviousExporter)
            Save(m_Konnector[m_PreviousExporter]);
         m_PreviousExporter = lstCurrent.SelectedIndex;
         // Blanks the form first, so if the slot lookup throws, as it does for index -1 set by OK,
         // default values are shown instead of the previous slot's values.
         Display(new KonnectorSettings());
         try
         {
            Display(m_Konnector[lstCurrent.SelectedIndex]);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Copies the job-level options onto the controls and rebuilds the ten working slots; slots
      /// beyond ten are not copied.
      /// </summary>
      private void Display(MultiSettings settings)
      {
         chkUseList.Checked = settings.UseList;
         // A stored field name that is no longer among the job's index fields leaves the selection
         // unchanged.
         foreach (string listField in lstListField.Properties.Items)
         {
            if (listField == settings.ListField)
            {
               lstListField.SelectedItem = listField;
               break;
            }
         }
         lstParallel.SelectedIndex = settings.Parallel ? 1 : 0;
         chkProgress.Checked = settings.ProgressSettings.Enabled;

         // The dialog can be cancelled, so it edits copies of the slots (a serialize/deserialize
         // round trip); only OK puts them into the settings.
         m_Konnector = new KonnectorSettings[10];
         int i = 0;
         while (i < settings.Connector.Length && i < m_Konnector.Length)
         {
            var copy = new MemoryStream();
            settings.Connector[i].Serialize(new GALRANIA.Common.Serializer(copy));
            copy.Position = 0;
            m_Konnector[i] = (KonnectorSettings)new KonnectorSettings().Deserialize(new GALRANIA.Common.Deserializer(copy));
            i++;
         }
         // Unused slots are filled with a new disabled KonnectorSettings for a fixed connector
         // Guid, so every index 0 to 9 is non-null.
         while (i < m_Konnector.Length)
         {
            m_Konnector[i] = new KonnectorSettings(new Connector(new Guid("{9AC3FD0C-5753-42fc-907A-587948AC9585}")), false);
            i++;
         }
      }

      private void Save(MultiSettings settings)
      {
         settings.UseList = chkUseList.Checked;
         settings.ListField = -1 == lstListField.SelectedIndex ? string.Empty : (string)lstListField.SelectedItem;
         settings.Parallel = (0 != lstParallel.SelectedIndex);
         // Hands over the working array itself, which now includes the slot flushed by OK.
         settings.Connector = m_Konnector;
      }

      /// <summary>
      /// Puts every field of one slot on the controls; the checkbox handlers that fire here set
      /// which dependent controls are enabled.
      /// </summary>
      private void Display(KonnectorSettings settings)
      {
         chkEnabled.Checked = settings.Enabled;
         txtDescription.Text = EvaluateDescriptionDocument.Instance.Localize(settings.Description);
         chkSplitBatch.Checked = settings.SplitBatch;
         foreach (string splitBatchField in lstSplitBatch.Properties.Items)
         {
            if (splitBatchField == settings.SplitBatchField)
            {
               lstSplitBatch.SelectedItem = splitBatchField;
               break;
            }
         }
         radDocuments.SelectedIndex = (int)settings.DocumentSelection;
         txtDocuments.Text = settings.DocumentsList;
         foreach (string documentField in lstDocumentsField.Properties.Items)
         {
            if (documentField == settings.DocumentsField)
            {
               lstDocumentsField.SelectedItem = documentField;
               break;
            }
         }
         radImages.SelectedIndex = (int)settings.ImageSelection;
         txtImages.Text = settings.ImageList;
         chkOfSize.Checked = settings.OfSize;
         txtWidthMin.Value = GALRANIA.Common.Utilities.CmToLocal(settings.MinimumCm.Width);
         txtHeightMin.Value = GALRANIA.Common.Utilities.CmToLocal(settings.MinimumCm.Height);
         txtWidthMax.Value = GALRANIA.Common.Utilities.CmToLocal(settings.MaximumCm.Width);
         txtHeightMax.Value = GALRANIA.Common.Utilities.CmToLocal(settings.MaximumCm.Height);
         chkResolution.Checked = settings.OfResolution;
         lstResolution.Text = settings.Resolution.ToString();
         // Initialize the selected connector in the combo
         lstConnector.SelectedItem = null;
         // The connector combo is cleared first, so a Guid not in the installed list leaves no
         // connector selected.
         foreach(GALRANIA.Common.ConnectorInfo connectorInfo in lstConnector.Properties.Items)
            if(connectorInfo.Guid == settings.Connector.Guid)
            {
               lstConnector.SelectedItem = connectorInfo;
               break;
            }
         // The black-and-white conversion panel is shown and enabled only when ExpressVer returns
         // "3.1".
         panelConvertBW.Enabled = panelConvertBW.Visible = "3.1" == GALRANIA.Common.Utilities.ExpressVer();
         chkScale.Checked = settings.Rescale;
         lstScale.SelectedIndex = settings.Scale;
         txtQuality.Value = settings.Quality;
         chkConvertBw.Checked = settings.ConvertToBw;
         lstFaintText.SelectedIndex = settings.FaintText;

         // Takes the slot's blob dictionary itself, not a copy, so the connector setup edits it in
         // place.
         m_ConnectorSettings = settings.Connector.ConnectorSettings;
      }

      private Selection DocumentSelection
      {
         // Converts the radio index into a Selection by its number; radImages index 1 is treated
         // as Selection.List elsewhere.
         get { return (Selection)Enum.Parse(typeof(Selection), radDocuments.SelectedIndex.ToString()); }
      }

      private string DocumentsList
      {
         get { return txtDocuments.Text.Trim(); }
      }

      private Selection ImageSelection
      {
         get { return (Selection)Enum.Parse(typeof(Selection), radImages.SelectedIndex.ToString()); }
      }

      private string ImageList
      {
         get { return txtImages.Text.Trim(); }
      }

      private SizeF MinimumCm
      {
         // Converts the spin values back to centimetres, so the stored size does not depend on the
         // display unit.
         get { return new SizeF(GALRANIA.Common.Utilities.LocalToCm(txtWidthMin.Value), GALRANIA.Common.Utilities.LocalToCm(txtHeightMin.Value)); }
      }

      private SizeF MaximumCm
      {
         get { return new SizeF(GALRANIA.Common.Utilities.LocalToCm(txtWidthMax.Value), GALRANIA.Common.Utilities.LocalToCm(txtHeightMax.Value)); }
      }

      private Guid Connector
      {
         // Casts the selected combo item; this throws when no connector is selected.
         get { return ((GALRANIA.Common.ConnectorInfo)lstConnector.SelectedItem).Guid; }
      }

      /// <summary>
      /// Mirror of Display(KonnectorSettings): reads every control back into one slot.
      /// </summary>
      private void Save(KonnectorSettings settings)
      {
         settings.Enabled = chkEnabled.Checked;
         settings.Description = EvaluateDescriptionDocument.Instance.Normalize(txtDescription.Text);
         settings.SplitBatch = chkSplitBatch.Checked;
         settings.SplitBatchField = -1 == lstSplitBatch.SelectedIndex ? string.Empty : (string)lstSplitBatch.SelectedItem;
         settings.DocumentSelection = DocumentSelection;
         settings.DocumentsList = DocumentsList;
         settings.DocumentsField = -1 == lstDocumentsField.SelectedIndex ? string.Empty : (string)lstDocumentsField.SelectedItem;
         settings.ImageSelection = ImageSelection;
         settings.ImageList = ImageList;
         settings.OfSize = chkOfSize.Checked;
         settings.MinimumCm = MinimumCm;
         settings.MaximumCm = MaximumCm;
         settings.OfResolution = chkResolution.Checked;
         // The resolution combo is editable; text that is not a whole number keeps the stored resolution.
         settings.Resolution = int.TryParse(lstResolution.Text, out int resolution) ? resolution : settings.Resolution;
         settings.Rescale = chkScale.Checked;
         settings.Scale = lstScale.SelectedIndex;
         // Quality is limited to 50 to 100 by the spin editor and stored as an int.
         settings.Quality = Convert.ToInt32(txtQuality.Value);
         settings.ConvertToBw = chkConvertBw.Checked;
         settings.FaintText = lstFaintText.SelectedIndex;
         settings.Connector.Guid = Connector;
         settings.Connector.ConnectorSettings = m_ConnectorSettings;
      }

      /// <summary>
      /// Leaving "List:" clears the page list, and an empty list does not reselect "List:" in
      /// txtImages_EditValueChanged.
      /// </summary>
      private void radImages_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (Selection.List != ImageSelection)
            txtImages.Text = string.Empty;
         txtImages.Enabled = Selection.List == ImageSelection;
      }

      private void txtImages_EditValueChanged(object sender, EventArgs e)
      {
         // Typing any non-blank text selects "List:" (index 1).
         if (ImageList.Length != 0)
            radImages.SelectedIndex = 1;
      }

      private void chkOfSize_CheckedChanged(object sender, EventArgs e)
      {
         // All twelve size labels, spin editors and unit labels follow the Size checkbox.
         bool check = ((CheckEdit)sender).Checked;
         var dependent = new Control[] { lblWidthMin, txtWidthMin, lblWidthMinUnit, lblWidthMax, txtWidthMax, lblWidthMaxUnit, lblHeightMin, txtHeightMin, lblHeightMinUnit, lblHeightMax, txtHeightMax, lblHeightMaxUnit };
         foreach (var control in dependent)
            control.Enabled = check;
      }

      private void chkResolution_CheckedChanged(object sender, EventArgs e)
      {
         lstResolution.Enabled = ((CheckEdit)sender).Checked;
      }

      /// <summary>
      /// Opens the selected connector's own setup with the slot's exporters, then stores both back
      /// into the slot.
      /// </summary>
      private void btnConnectorSetup_Click(object sender, EventArgs e)
      {
         // Pass m_Settings.ProgressSettings through the release data
         GALRANIA.Common.Utilities.SetKey(m_ReleaseData, "CB_Progress.Settings", m_Settings.ProgressSettings.ToString());

         IList<IExporter> exporter = GALRANIA.Common.Utilities.DeserializeExporters(m_Konnector[lstCurrent.SelectedIndex].Connector.ExporterSettings);
         // Rebuilds the connector from the combo's Guid and the displayed blob, so a newly picked
         // connector starts from whatever blob the slot held.
         IReleaseScript2 connector = GALRANIA.Common.Utilities.DeserializeConnector(Connector, m_ConnectorSettings);

         connector.Setup(exporter, m_Job, m_ReleaseData, m_LicenseData);
         // The new blob stays in m_ConnectorSettings and reaches the slot only when Save runs on
         // slot change or OK.
         GALRANIA.Common.Utilities.SerializeConnector(connector, ref m_ConnectorSettings);

         GALRANIA.Common.Utilities.SerializeExporters(exporter, m_Konnector[lstCurrent.SelectedIndex].Connector.ExporterSettings);

         // Put m_Settings.ProgressSettings
         m_Settings.ProgressSettings.Settings = GALRANIA.Common.Utilities.GetKey(m_ReleaseData, "CB_Progress.Settings");
         // The connector may have changed the progress options; setting the checkbox also runs
         // chkProgress_CheckedChanged.
         chkProgress.Checked = m_Settings.ProgressSettings.Enabled;
      }

      private void btnActivate_Click(object sender, EventArgs e)
      {
         // Uses the same test as the button's visibility and enablement in
         // InitExportConnectorSettings.
         if (GALRANIA.Common.ExportConnectorSettings.Instance.ExpressActivated)
            if (!GALRANIA.Common.ExportConnectorSettings.Instance.IsActivated || GALRANIA.Common.ExportConnectorSettings.Instance.IsExpiring)
            {
               var dialog = new GALRANIA.Common.ActivationDialog(m_LicenseData);
               dialog.ActivationCode = GALRANIA.Common.ExportConnectorSettings.Instance.ActivationCode;
               dialog.ShowDialog();
            }
      }

      private void btnOK_Click(object sender, EventArgs e)
      {
         // Stays None until every check passes; any exception thrown below shows its message and
         // keeps the dialog open.
         DialogResult = DialogResult.None;
         try
         {
            if (Selection.List == DocumentSelection)
            {
               // Focus moves to the field being checked before validation, so after the message
               // the cursor sits on the bad field.
               txtDocuments.Focus();
               GALRANIA.Common.NumberList.Validate(DocumentsList);
            }
            if (Selection.List == ImageSelection)
            {
               txtImages.Focus();
               GALRANIA.Common.NumberList.Validate(ImageList);
            }
            if (chkOfSize.Checked)
            {
               if (0.0 >= MaximumCm.Width)
               {
                  txtWidthMax.Focus();
                  throw new Exception("Invalid maximum width.");
               }
               // The minimum must be strictly smaller: min 10 and max 10 fail, and min 9.99 and
               // max 10 pass.
               if (MinimumCm.Width >= MaximumCm.Width)
               {
                  txtWidthMin.Focus();
                  throw new Exception("The minimum width must be smaller than the maximum width.");
               }
               if (0.0 >= MaximumCm.Height)
               {
                  txtHeightMax.Focus();
                  throw new Exception("Invalid maximum height.");
               }
               if (MinimumCm.Height >= MaximumCm.Height)
               {
                  txtHeightMin.Focus();
                  throw new Exception("The minimum height must be smaller than the maximum height.");
               }
            }
            // Setting index -1 runs lstCurrent_SelectedIndexChanged, which saves the on-screen
            // slot into m_Konnector before Save copies the array.
            lstCurrent.SelectedIndex = -1;
            Save(m_Settings);
            // Put m_Settings.ProgressSettings
            GALRANIA.Common.Utilities.SetKey(m_ReleaseData, "CB_Progress.Settings", m_Settings.ProgressSettings.ToString());

            DialogResult = DialogResult.OK;
         }
         catch (Exception ex)
         {
            XtraMessageBox.Show(ex.Message, Text);
         }
      }

      private void chkEnabled_CheckedChanged(object sender, EventArgs e)
      {
         // A disabled slot greys out its whole settings panel, but its values are still saved.
         panelSettings.Enabled = chkEnabled.Checked;
         m_DontProcessSelectedIndexChanged = true;
         try
         {
            // Replacing the item text would otherwise run the slot switch handler; the flag set
            // above and cleared in finally suppresses that.
            int i = lstCurrent.SelectedIndex;
            if (-1 < i)
               lstCurrent.Properties.Items[i] = lstCurrent.Text = string.Format("{0}{1}", i + 1, chkEnabled.Checked ? " *" : "");
         }
         finally
         {
            m_DontProcessSelectedIndexChanged = false;
         }
      }

      private void chkConvertBW_CheckedChanged(object sender, EventArgs e)
      {
         bool check = ((CheckEdit)sender).Checked;
         var dependent = new Control[] { lblFaintText, lstFaintText };
         foreach (var control in dependent)
            control.Enabled = check;
      }

      private void chkUseList_CheckedChanged(object sender, EventArgs e)
      {
         lstListField.Enabled = chkUseList.Checked;
      }

      private void radDocuments_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (Selection.List != DocumentSelection)
            txtDocuments.Text = string.Empty;
         txtDocuments.Enabled = Selection.List == DocumentSelection;
         // The index field combo is used only for the "List in index field:" choice,
         // Selection.Field.
         lstDocumentsField.Enabled = Selection.Field == DocumentSelection;
      }

      private void btnSettings_Click(object sender, EventArgs e)
      {
         Point menuPosition = btnSettings.Location;
         // Opens the menu just below the button.
         menuPosition.Offset(0, btnSettings.Height);
         popupMenuSettings.ShowPopup(PointToScreen(menuPosition));
      }

      private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // Paste is offered only when the clipboard holds data that FromClipboard reads back as a
         // KonnectorSettings.
         mnuPaste.Enabled = null != GALRANIA.Common.Utilities.FromClipboard(new KonnectorSettings());
      }

      private void mnuCopyStream_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         KonnectorSettings konnector = new KonnectorSettings();
         // Saving into a fresh object captures the on-screen values, including unsaved edits;
         // exporter settings are not on the form, so they come from the slot.
         Save(konnector);
         konnector.Connector.ExporterSettings = m_Konnector[lstCurrent.SelectedIndex].Connector.ExporterSettings;
         GALRANIA.Common.Utilities.ToClipboard(konnector);
      }

      private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         KonnectorSettings konnector = (KonnectorSettings)GALRANIA.Common.Utilities.FromClipboard(new KonnectorSettings());
         if (null != konnector)
         {
            // Pasted values go onto the controls and into m_ConnectorSettings, and reach the slot
            // on the next save; exporter settings are written to the slot at once.
            Display(konnector);
            m_Konnector[lstCurrent.SelectedIndex].Connector.ExporterSettings = konnector.Connector.ExporterSettings;
         }
      }

      private void chkProgress_CheckedChanged(object sender, EventArgs e)
      {
         // The tip and Setup button are usable only while the checkbox is both enabled and
         // checked.
         tipProgress.Enabled = btnProgress.Enabled = chkProgress.Enabled && chkProgress.Checked;
         // Writes to m_Settings directly, not to a working copy as the slots are, and the progress
         // dialog edits the same object.
         m_Settings.ProgressSettings.Enabled = chkProgress.Checked;
      }

      private void btnProgress_Click(object sender, EventArgs e)
      {
         using (ProgressSetupDialog dialog = new ProgressSetupDialog(m_Settings.ProgressSettings))
            dialog.ShowDialog();
      }

      private void lstParallel_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Split batch applies only to "Stream by stream" (index 0); the preview switches between
         // batch and document evaluation with the mode.
         panelSplitBatch.Enabled = 0 == lstParallel.SelectedIndex;
         UpdateSampleDescription();
      }

      private void btnDescriptionSetup_Click(object sender, EventArgs e)
      {
         bool parallel = (0 != lstParallel.SelectedIndex);
         // Offers the document placeholder menu in "Document by document" mode and the batch menu
         // otherwise.
         GALRANIA.Common.Utilities.ShowMenu(this, btnDescriptionSetup, parallel ? popupMenuDescriptionDocument : popupMenuDescriptionBatch);
      }

      private void popupMenuDescription_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         GALRANIA.Common.EvaluateText.UpdateText(txtDescription, e.Item);
      }

      private void txtDescription_EditValueChanged(object sender, EventArgs e)
      {
         UpdateSampleDescription();
      }

      private void UpdateSampleDescription()
      {
         try
         {
            bool parallel = (0 != lstParallel.SelectedIndex);
            // Evaluates the description with fixed sample arguments, m_SetupStart and the "@label"
            // index values, so the user sees how placeholders expand.
            txtSampleDescription.Text = parallel ?
               EvaluateDescriptionDocument.Instance.Evaluate(EvaluateDescriptionDocument.Instance.Normalize(txtDescription.Text), "Batch001", 13579, m_SetupStart, 12345, 456, m_IndexFieldValues) :
               EvaluateDescriptionBatch.Instance.Evaluate(EvaluateDescriptionBatch.Instance.Normalize(txtDescription.Text), "Batch001", m_SetupStart, m_IndexFieldValues);
            // Text still containing "<" is shown in red, and any other text takes the sample
            // label's colour.
            txtDescription.Properties.Appearance.ForeColor = txtDescription.Text.Contains("<") ? Color.Red : txtSampleDescription.Appearance.ForeColor;
         }
         catch (Exception)
         {
            // A description that fails to evaluate shows no sample and is marked red.
            txtSampleDescription.Text = string.Empty;
            txtDescription.Properties.Appearance.ForeColor = Color.Red;
         }
      }

      private void btnHelp_Click(object sender, EventArgs e)
      {
         // Opens the help page with the system's default handler.
         Process.Start("http://help.example/multi-export/multi-export-help");
      }

      private void chkSplitBatch_CheckedChanged(object sender, EventArgs e)
      {
         tipSplitBatch.Enabled = lstSplitBatch.Enabled = chkSplitBatch.Enabled && chkSplitBatch.Checked;
      }

      private void chkScale_CheckedChanged(object sender, EventArgs e)
      {
         lblQuality.Enabled = txtQuality.Enabled = lstScale.Enabled = chkScale.Checked;
         // Color scaling and black-and-white conversion exclude each other: checking Scale
         // disables the B&W panel.
         panelBW.Enabled = !chkScale.Checked;
      }
   }
}
