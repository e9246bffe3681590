namespace CB_Multi_3._3.Dialogs
{
   partial class SetupDialog
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
         this.lstConnector = new DevExpress.XtraEditors.ComboBoxEdit();
         this.btnConnectorSetup = new DevExpress.XtraEditors.SimpleButton();
         this.grpSettings = new DevExpress.XtraEditors.GroupControl();
         this.panelSettings = new DevExpress.XtraEditors.PanelControl();
         this.chkScale = new DevExpress.XtraEditors.CheckEdit();
         this.txtQuality = new DevExpress.XtraEditors.SpinEdit();
         this.lblQuality = new DevExpress.XtraEditors.LabelControl();
         this.lstScale = new DevExpress.XtraEditors.ComboBoxEdit();
         this.lblImageProcessing = new DevExpress.XtraEditors.LabelControl();
         this.tipResolution = new DevExpress.XtraEditors.PictureEdit();
         this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
         this.lstDocumentsField = new DevExpress.XtraEditors.ComboBoxEdit();
         this.tipDocumentsField = new DevExpress.XtraEditors.PictureEdit();
         this.lblExport = new DevExpress.XtraEditors.LabelControl();
         this.txtImages = new DevExpress.XtraEditors.TextEdit();
         this.txtWidthMin = new DevExpress.XtraEditors.SpinEdit();
         this.lblWidthMinUnit = new DevExpress.XtraEditors.LabelControl();
         this.lblImages = new DevExpress.XtraEditors.LabelControl();
         this.txtWidthMax = new DevExpress.XtraEditors.SpinEdit();
         this.lblWidthMaxUnit = new DevExpress.XtraEditors.LabelControl();
         this.txtHeightMax = new DevExpress.XtraEditors.SpinEdit();
         this.lstResolution = new DevExpress.XtraEditors.ComboBoxEdit();
         this.lblHeightMaxUnit = new DevExpress.XtraEditors.LabelControl();
         this.chkResolution = new DevExpress.XtraEditors.CheckEdit();
         this.lblWidthMax = new DevExpress.XtraEditors.LabelControl();
         this.chkOfSize = new DevExpress.XtraEditors.CheckEdit();
         this.lblWidthMin = new DevExpress.XtraEditors.LabelControl();
         this.txtHeightMin = new DevExpress.XtraEditors.SpinEdit();
         this.lblHeightMin = new DevExpress.XtraEditors.LabelControl();
         this.tipImages = new DevExpress.XtraEditors.PictureEdit();
         this.lblHeightMax = new DevExpress.XtraEditors.LabelControl();
         this.lblHeightMinUnit = new DevExpress.XtraEditors.LabelControl();
         this.radImages = new DevExpress.XtraEditors.RadioGroup();
         this.txtDocuments = new DevExpress.XtraEditors.TextEdit();
         this.lblDocuments = new DevExpress.XtraEditors.LabelControl();
         this.tipDocuments = new DevExpress.XtraEditors.PictureEdit();
         this.radDocuments = new DevExpress.XtraEditors.RadioGroup();
         this.panelSplitBatch = new DevExpress.XtraEditors.PanelControl();
         this.chkSplitBatch = new DevExpress.XtraEditors.CheckEdit();
         this.lstSplitBatch = new DevExpress.XtraEditors.ComboBoxEdit();
         this.tipSplitBatch = new DevExpress.XtraEditors.PictureEdit();
         this.panelBW = new DevExpress.XtraEditors.PanelControl();
         this.panelConvertBW = new DevExpress.XtraEditors.PanelControl();
         this.lstFaintText = new DevExpress.XtraEditors.ComboBoxEdit();
         this.chkConvertBw = new DevExpress.XtraEditors.CheckEdit();
         this.lblFaintText = new DevExpress.XtraEditors.LabelControl();
         this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
         this.lblDescription = new DevExpress.XtraEditors.LabelControl();
         this.tipDescription = new DevExpress.XtraEditors.PictureEdit();
         this.txtDescription = new DevExpress.XtraEditors.TextEdit();
         this.lblExporter = new DevExpress.XtraEditors.LabelControl();
         this.lstCurrent = new DevExpress.XtraEditors.ComboBoxEdit();
         this.btnOK = new DevExpress.XtraEditors.SimpleButton();
         this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
         this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
         this.chkUseList = new DevExpress.XtraEditors.CheckEdit();
         this.tipList = new DevExpress.XtraEditors.PictureEdit();
         this.lstListField = new DevExpress.XtraEditors.ComboBoxEdit();
         this.lblParallel = new DevExpress.XtraEditors.LabelControl();
         this.lstParallel = new DevExpress.XtraEditors.ComboBoxEdit();
         this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
         this.mnuCopyStream = new DevExpress.XtraBars.BarButtonItem();
         this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
         this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
         this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
         this.btnERuleClipEditor = new DevExpress.XtraBars.BarButtonItem();
         this.btnVRuleText = new DevExpress.XtraBars.BarButtonItem();
         this.btnVRuleQuickChoice = new DevExpress.XtraBars.BarButtonItem();
         this.btnERuleClip = new DevExpress.XtraBars.BarButtonItem();
         this.btnVRuleNumber = new DevExpress.XtraBars.BarButtonItem();
         this.btnFRuleFormatDate = new DevExpress.XtraBars.BarButtonItem();
         this.btnFRuleFormatTime = new DevExpress.XtraBars.BarButtonItem();
         this.btnFRuleFormatNumber = new DevExpress.XtraBars.BarButtonItem();
         this.btnFRuleFormatText = new DevExpress.XtraBars.BarButtonItem();
         this.btnFRuleFormatChangeCase = new DevExpress.XtraBars.BarButtonItem();
         this.btnVRuleDate = new DevExpress.XtraBars.BarButtonItem();
         this.btnERuleImageEditor = new DevExpress.XtraBars.BarButtonItem();
         this.btnVRuleDatabase = new DevExpress.XtraBars.BarButtonItem();
         this.mnuFRuleEdit = new DevExpress.XtraBars.BarSubItem();
         this.btnFRuleFormatKeepCharacters = new DevExpress.XtraBars.BarButtonItem();
         this.btnFRuleFormatRemoveCharacters = new DevExpress.XtraBars.BarButtonItem();
         this.btnFRuleFormatRemoveText = new DevExpress.XtraBars.BarButtonItem();
         this.btnFRuleFormatReplaceText = new DevExpress.XtraBars.BarButtonItem();
         this.btnFRuleFormatSetFieldValue = new DevExpress.XtraBars.BarButtonItem();
         this.mnuFRuleCalculation = new DevExpress.XtraBars.BarSubItem();
         this.btnFRuleEditCalcDate = new DevExpress.XtraBars.BarButtonItem();
         this.mnuFRuleFormat = new DevExpress.XtraBars.BarSubItem();
         this.btnCRightTest = new DevExpress.XtraBars.BarButtonItem();
         this.btnVRuleMultiLine = new DevExpress.XtraBars.BarButtonItem();
         this.btnERuleAppendImage = new DevExpress.XtraBars.BarButtonItem();
         this.btnERuleAppendKofaxImages = new DevExpress.XtraBars.BarButtonItem();
         this.btnSettings = new DevExpress.XtraEditors.SimpleButton();
         this.chkProgress = new DevExpress.XtraEditors.CheckEdit();
         this.tipProgress = new DevExpress.XtraEditors.PictureEdit();
         this.btnProgress = new DevExpress.XtraEditors.SimpleButton();
         this.panelShowProgress = new DevExpress.XtraEditors.PanelControl();
         this.btnDescriptionSetup = new DevExpress.XtraEditors.SimpleButton();
         this.popupMenuDescriptionBatch = new DevExpress.XtraBars.PopupMenu(this.components);
         this.txtSampleDescription = new DevExpress.XtraEditors.LabelControl();
         this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
         this.popupMenuDescriptionDocument = new DevExpress.XtraBars.PopupMenu(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.lstConnector.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).BeginInit();
         this.grpSettings.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).BeginInit();
         this.panelSettings.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.chkScale.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtQuality.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstScale.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipResolution.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstDocumentsField.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipDocumentsField.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtImages.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtWidthMin.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtWidthMax.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtHeightMax.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstResolution.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkResolution.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkOfSize.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtHeightMin.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipImages.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.radImages.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDocuments.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipDocuments.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.radDocuments.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelSplitBatch)).BeginInit();
         this.panelSplitBatch.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.chkSplitBatch.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstSplitBatch.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipSplitBatch.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelBW)).BeginInit();
         this.panelBW.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.panelConvertBW)).BeginInit();
         this.panelConvertBW.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.lstFaintText.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkConvertBw.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstCurrent.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkUseList.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipList.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstListField.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstParallel.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkProgress.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipProgress.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelShowProgress)).BeginInit();
         this.panelShowProgress.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.popupMenuDescriptionBatch)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.popupMenuDescriptionDocument)).BeginInit();
         this.SuspendLayout();
         // 
         // lstConnector
         // 
         this.lstConnector.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.lstConnector.Location = new System.Drawing.Point(119, 290);
         this.lstConnector.Name = "lstConnector";
         this.lstConnector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstConnector.Properties.DropDownRows = 15;
         this.lstConnector.Properties.Sorted = true;
         this.lstConnector.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstConnector.Size = new System.Drawing.Size(445, 20);
         this.lstConnector.TabIndex = 34;
         // 
         // btnConnectorSetup
         // 
         this.btnConnectorSetup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this.btnConnectorSetup.Location = new System.Drawing.Point(578, 288);
         this.btnConnectorSetup.Name = "btnConnectorSetup";
         this.btnConnectorSetup.Size = new System.Drawing.Size(86, 23);
         this.btnConnectorSetup.TabIndex = 35;
         this.btnConnectorSetup.Text = "S&etup...";
         this.btnConnectorSetup.Click += new System.EventHandler(this.btnConnectorSetup_Click);
         // 
         // grpSettings
         // 
         this.grpSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.grpSettings.Controls.Add(this.panelSettings);
         this.grpSettings.Location = new System.Drawing.Point(62, 158);
         this.grpSettings.Name = "grpSettings";
         this.grpSettings.Size = new System.Drawing.Size(680, 340);
         this.grpSettings.TabIndex = 14;
         this.grpSettings.Text = "Exporter Settings";
         // 
         // panelSettings
         // 
         this.panelSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.panelSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelSettings.Controls.Add(this.chkScale);
         this.panelSettings.Controls.Add(this.txtQuality);
         this.panelSettings.Controls.Add(this.lblQuality);
         this.panelSettings.Controls.Add(this.lstScale);
         this.panelSettings.Controls.Add(this.lblImageProcessing);
         this.panelSettings.Controls.Add(this.tipResolution);
         this.panelSettings.Controls.Add(this.lstDocumentsField);
         this.panelSettings.Controls.Add(this.tipDocumentsField);
         this.panelSettings.Controls.Add(this.lblExport);
         this.panelSettings.Controls.Add(this.txtImages);
         this.panelSettings.Controls.Add(this.lstConnector);
         this.panelSettings.Controls.Add(this.txtWidthMin);
         this.panelSettings.Controls.Add(this.btnConnectorSetup);
         this.panelSettings.Controls.Add(this.lblWidthMinUnit);
         this.panelSettings.Controls.Add(this.lblImages);
         this.panelSettings.Controls.Add(this.txtWidthMax);
         this.panelSettings.Controls.Add(this.lblWidthMaxUnit);
         this.panelSettings.Controls.Add(this.txtHeightMax);
         this.panelSettings.Controls.Add(this.lstResolution);
         this.panelSettings.Controls.Add(this.lblHeightMaxUnit);
         this.panelSettings.Controls.Add(this.chkResolution);
         this.panelSettings.Controls.Add(this.lblWidthMax);
         this.panelSettings.Controls.Add(this.chkOfSize);
         this.panelSettings.Controls.Add(this.lblWidthMin);
         this.panelSettings.Controls.Add(this.txtHeightMin);
         this.panelSettings.Controls.Add(this.lblHeightMin);
         this.panelSettings.Controls.Add(this.tipImages);
         this.panelSettings.Controls.Add(this.lblHeightMax);
         this.panelSettings.Controls.Add(this.lblHeightMinUnit);
         this.panelSettings.Controls.Add(this.radImages);
         this.panelSettings.Controls.Add(this.txtDocuments);
         this.panelSettings.Controls.Add(this.lblDocuments);
         this.panelSettings.Controls.Add(this.tipDocuments);
         this.panelSettings.Controls.Add(this.radDocuments);
         this.panelSettings.Controls.Add(this.panelSplitBatch);
         this.panelSettings.Controls.Add(this.panelBW);
         this.panelSettings.Enabled = false;
         this.panelSettings.Location = new System.Drawing.Point(3, 22);
         this.panelSettings.Name = "panelSettings";
         this.panelSettings.Size = new System.Drawing.Size(675, 316);
         this.panelSettings.TabIndex = 0;
         // 
         // chkScale
         // 
         this.chkScale.Location = new System.Drawing.Point(119, 239);
         this.chkScale.Name = "chkScale";
         this.chkScale.Properties.Caption = "Scale color images:";
         this.chkScale.Size = new System.Drawing.Size(130, 18);
         this.chkScale.TabIndex = 28;
         this.chkScale.CheckedChanged += new System.EventHandler(this.chkScale_CheckedChanged);
         // 
         // txtQuality
         // 
         this.txtQuality.EditValue = new decimal(new int[] { 100, 0, 0, 0 });
         this.txtQuality.Enabled = false;
         this.txtQuality.Location = new System.Drawing.Point(591, 238);
         this.txtQuality.Name = "txtQuality";
         this.txtQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.txtQuality.Properties.Mask.EditMask = "##0";
         this.txtQuality.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
         this.txtQuality.Properties.MinValue = new decimal(new int[] { 50, 0, 0, 0 });
         this.txtQuality.Size = new System.Drawing.Size(55, 20);
         this.txtQuality.TabIndex = 31;
         // 
         // lblQuality
         // 
         this.lblQuality.Enabled = false;
         this.lblQuality.Location = new System.Drawing.Point(481, 241);
         this.lblQuality.Name = "lblQuality";
         this.lblQuality.Size = new System.Drawing.Size(38, 13);
         this.lblQuality.TabIndex = 30;
         this.lblQuality.Text = "Quality:";
         // 
         // lstScale
         // 
         this.lstScale.Enabled = false;
         this.lstScale.Location = new System.Drawing.Point(255, 238);
         this.lstScale.Name = "lstScale";
         this.lstScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstScale.Properties.DropDownRows = 15;
         this.lstScale.Properties.EditFormat.FormatString = "###";
         this.lstScale.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.lstScale.Properties.Items.AddRange(new object[] {
            "1/1 (100%)",
            "3/4 (75%)",
            "2/3 (66%)",
            "1/2 (50%)",
            "1/3 (33%)"});
         this.lstScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstScale.Size = new System.Drawing.Size(86, 20);
         this.lstScale.TabIndex = 29;
         // 
         // lblImageProcessing
         // 
         this.lblImageProcessing.Location = new System.Drawing.Point(6, 241);
         this.lblImageProcessing.Name = "lblImageProcessing";
         this.lblImageProcessing.Size = new System.Drawing.Size(88, 13);
         this.lblImageProcessing.TabIndex = 27;
         this.lblImageProcessing.Text = "Image processing:";
         // 
         // tipResolution
         // 
         this.tipResolution.EditValue = global::CB_Multi_3._3.Properties.Resources.Info;
         this.tipResolution.Location = new System.Drawing.Point(227, 210);
         this.tipResolution.Name = "tipResolution";
         this.tipResolution.Properties.AllowFocused = false;
         this.tipResolution.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipResolution.Properties.Appearance.Options.UseBackColor = true;
         this.tipResolution.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipResolution.Size = new System.Drawing.Size(24, 24);
         toolTipItem1.Text = "Only pages with the selected resolution will be exported,\r\nother pages will be skipped.";
         superToolTip1.Items.Add(toolTipItem1);
         this.tipResolution.SuperTip = superToolTip1;
         this.tipResolution.TabIndex = 25;
         this.tipResolution.ToolTipController = this.toolTipController;
         // 
         // toolTipController
         // 
         this.toolTipController.AutoPopDelay = 20000;
         // 
         // lstDocumentsField
         // 
         this.lstDocumentsField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.lstDocumentsField.Enabled = false;
         this.lstDocumentsField.Location = new System.Drawing.Point(256, 82);
         this.lstDocumentsField.Name = "lstDocumentsField";
         this.lstDocumentsField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstDocumentsField.Properties.DropDownRows = 15;
         this.lstDocumentsField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstDocumentsField.Size = new System.Drawing.Size(408, 20);
         this.lstDocumentsField.TabIndex = 6;
         // 
         // tipDocumentsField
         // 
         this.tipDocumentsField.EditValue = global::CB_Multi_3._3.Properties.Resources.Info;
         this.tipDocumentsField.Location = new System.Drawing.Point(227, 80);
         this.tipDocumentsField.Name = "tipDocumentsField";
         this.tipDocumentsField.Properties.AllowFocused = false;
         this.tipDocumentsField.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipDocumentsField.Properties.Appearance.Options.UseBackColor = true;
         this.tipDocumentsField.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipDocumentsField.Size = new System.Drawing.Size(24, 24);
         toolTipItem2.Text = "The index field of the first document should contain a comma separated list of documents.\r\nFor example if the index value is 1,2,5 documents 1, 2 and 5 would be exported.";
         superToolTip2.Items.Add(toolTipItem2);
         this.tipDocumentsField.SuperTip = superToolTip2;
         this.tipDocumentsField.TabIndex = 5;
         this.tipDocumentsField.ToolTipController = this.toolTipController;
         // 
         // lblExport
         // 
         this.lblExport.Location = new System.Drawing.Point(6, 293);
         this.lblExport.Name = "lblExport";
         this.lblExport.Size = new System.Drawing.Size(36, 13);
         this.lblExport.TabIndex = 33;
         this.lblExport.Text = "E&xport:";
         // 
         // txtImages
         // 
         this.txtImages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.txtImages.Enabled = false;
         this.txtImages.Location = new System.Drawing.Point(256, 108);
         this.txtImages.Name = "txtImages";
         this.txtImages.Size = new System.Drawing.Size(408, 20);
         this.txtImages.TabIndex = 10;
         this.txtImages.EditValueChanged += new System.EventHandler(this.txtImages_EditValueChanged);
         // 
         // txtWidthMin
         // 
         this.txtWidthMin.EditValue = new decimal(new int[] { 99999, 0, 0, 131072 });
         this.txtWidthMin.Enabled = false;
         this.txtWidthMin.Location = new System.Drawing.Point(371, 160);
         this.txtWidthMin.Name = "txtWidthMin";
         this.txtWidthMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.txtWidthMin.Properties.Mask.EditMask = "###.##";
         this.txtWidthMin.Properties.MaxValue = new decimal(new int[] { 99999, 0, 0, 131072 });
         this.txtWidthMin.Size = new System.Drawing.Size(55, 20);
         this.txtWidthMin.TabIndex = 13;
         // 
         // lblWidthMinUnit
         // 
         this.lblWidthMinUnit.Enabled = false;
         this.lblWidthMinUnit.Location = new System.Drawing.Point(432, 163);
         this.lblWidthMinUnit.Name = "lblWidthMinUnit";
         this.lblWidthMinUnit.Size = new System.Drawing.Size(13, 13);
         this.lblWidthMinUnit.TabIndex = 14;
         this.lblWidthMinUnit.Text = "cm";
         // 
         // lblImages
         // 
         this.lblImages.Location = new System.Drawing.Point(6, 111);
         this.lblImages.Name = "lblImages";
         this.lblImages.Size = new System.Drawing.Size(33, 13);
         this.lblImages.TabIndex = 7;
         this.lblImages.Text = "Page&s:";
         // 
         // txtWidthMax
         // 
         this.txtWidthMax.EditValue = new decimal(new int[] { 99999, 0, 0, 131072 });
         this.txtWidthMax.Enabled = false;
         this.txtWidthMax.Location = new System.Drawing.Point(591, 160);
         this.txtWidthMax.Name = "txtWidthMax";
         this.txtWidthMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.txtWidthMax.Properties.Mask.EditMask = "###.##";
         this.txtWidthMax.Properties.MaxValue = new decimal(new int[] { 99999, 0, 0, 131072 });
         this.txtWidthMax.Size = new System.Drawing.Size(55, 20);
         this.txtWidthMax.TabIndex = 16;
         // 
         // lblWidthMaxUnit
         // 
         this.lblWidthMaxUnit.Enabled = false;
         this.lblWidthMaxUnit.Location = new System.Drawing.Point(652, 163);
         this.lblWidthMaxUnit.Name = "lblWidthMaxUnit";
         this.lblWidthMaxUnit.Size = new System.Drawing.Size(13, 13);
         this.lblWidthMaxUnit.TabIndex = 17;
         this.lblWidthMaxUnit.Text = "cm";
         // 
         // txtHeightMax
         // 
         this.txtHeightMax.EditValue = new decimal(new int[] { 99999, 0, 0, 131072 });
         this.txtHeightMax.Enabled = false;
         this.txtHeightMax.Location = new System.Drawing.Point(591, 186);
         this.txtHeightMax.Name = "txtHeightMax";
         this.txtHeightMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.txtHeightMax.Properties.Mask.EditMask = "###.##";
         this.txtHeightMax.Properties.MaxValue = new decimal(new int[] { 99999, 0, 0, 131072 });
         this.txtHeightMax.Size = new System.Drawing.Size(55, 20);
         this.txtHeightMax.TabIndex = 22;
         // 
         // lstResolution
         // 
         this.lstResolution.Enabled = false;
         this.lstResolution.Location = new System.Drawing.Point(255, 212);
         this.lstResolution.Name = "lstResolution";
         this.lstResolution.Properties.Appearance.Options.UseTextOptions = true;
         this.lstResolution.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lstResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstResolution.Properties.DropDownRows = 15;
         this.lstResolution.Properties.EditFormat.FormatString = "###";
         this.lstResolution.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.lstResolution.Properties.Items.AddRange(new object[] {
            "75",
            "100",
            "150",
            "200",
            "240",
            "300",
            "400",
            "500"});
         this.lstResolution.Size = new System.Drawing.Size(85, 20);
         this.lstResolution.TabIndex = 26;
         // 
         // lblHeightMaxUnit
         // 
         this.lblHeightMaxUnit.Enabled = false;
         this.lblHeightMaxUnit.Location = new System.Drawing.Point(652, 189);
         this.lblHeightMaxUnit.Name = "lblHeightMaxUnit";
         this.lblHeightMaxUnit.Size = new System.Drawing.Size(13, 13);
         this.lblHeightMaxUnit.TabIndex = 23;
         this.lblHeightMaxUnit.Text = "cm";
         // 
         // chkResolution
         // 
         this.chkResolution.Location = new System.Drawing.Point(119, 213);
         this.chkResolution.Name = "chkResolution";
         this.chkResolution.Properties.Caption = "Res&olution:";
         this.chkResolution.Size = new System.Drawing.Size(91, 18);
         this.chkResolution.TabIndex = 24;
         this.chkResolution.CheckedChanged += new System.EventHandler(this.chkResolution_CheckedChanged);
         // 
         // lblWidthMax
         // 
         this.lblWidthMax.Enabled = false;
         this.lblWidthMax.Location = new System.Drawing.Point(481, 163);
         this.lblWidthMax.Name = "lblWidthMax";
         this.lblWidthMax.Size = new System.Drawing.Size(77, 13);
         this.lblWidthMax.TabIndex = 15;
         this.lblWidthMax.Text = "Maximum width:";
         // 
         // chkOfSize
         // 
         this.chkOfSize.Location = new System.Drawing.Point(119, 161);
         this.chkOfSize.Name = "chkOfSize";
         this.chkOfSize.Properties.Caption = "Si&ze:";
         this.chkOfSize.Size = new System.Drawing.Size(75, 18);
         this.chkOfSize.TabIndex = 11;
         this.chkOfSize.CheckedChanged += new System.EventHandler(this.chkOfSize_CheckedChanged);
         // 
         // lblWidthMin
         // 
         this.lblWidthMin.Enabled = false;
         this.lblWidthMin.Location = new System.Drawing.Point(256, 163);
         this.lblWidthMin.Name = "lblWidthMin";
         this.lblWidthMin.Size = new System.Drawing.Size(73, 13);
         this.lblWidthMin.TabIndex = 12;
         this.lblWidthMin.Text = "Minimum width:";
         // 
         // txtHeightMin
         // 
         this.txtHeightMin.EditValue = new decimal(new int[] { 99999, 0, 0, 131072 });
         this.txtHeightMin.Enabled = false;
         this.txtHeightMin.Location = new System.Drawing.Point(371, 186);
         this.txtHeightMin.Name = "txtHeightMin";
         this.txtHeightMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.txtHeightMin.Properties.Mask.EditMask = "###.##";
         this.txtHeightMin.Properties.MaxValue = new decimal(new int[] { 99999, 0, 0, 131072 });
         this.txtHeightMin.Size = new System.Drawing.Size(55, 20);
         this.txtHeightMin.TabIndex = 19;
         // 
         // lblHeightMin
         // 
         this.lblHeightMin.Enabled = false;
         this.lblHeightMin.Location = new System.Drawing.Point(256, 189);
         this.lblHeightMin.Name = "lblHeightMin";
         this.lblHeightMin.Size = new System.Drawing.Size(77, 13);
         this.lblHeightMin.TabIndex = 18;
         this.lblHeightMin.Text = "Minimum height:";
         // 
         // tipImages
         // 
         this.tipImages.EditValue = global::CB_Multi_3._3.Properties.Resources.Info;
         this.tipImages.Location = new System.Drawing.Point(227, 106);
         this.tipImages.Name = "tipImages";
         this.tipImages.Properties.AllowFocused = false;
         this.tipImages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipImages.Properties.Appearance.Options.UseBackColor = true;
         this.tipImages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipImages.Size = new System.Drawing.Size(24, 24);
         toolTipItem3.Text = "Type image numbers or ranges separated by commas.\r\nNegative numbers identify images starting from the end\r\nof the document.\r\nFor example, type 1, 3, 5-12, -7, -4--1";
         superToolTip3.Items.Add(toolTipItem3);
         this.tipImages.SuperTip = superToolTip3;
         this.tipImages.TabIndex = 9;
         this.tipImages.ToolTipController = this.toolTipController;
         // 
         // lblHeightMax
         // 
         this.lblHeightMax.Enabled = false;
         this.lblHeightMax.Location = new System.Drawing.Point(481, 189);
         this.lblHeightMax.Name = "lblHeightMax";
         this.lblHeightMax.Size = new System.Drawing.Size(81, 13);
         this.lblHeightMax.TabIndex = 21;
         this.lblHeightMax.Text = "Maximum height:";
         // 
         // lblHeightMinUnit
         // 
         this.lblHeightMinUnit.Enabled = false;
         this.lblHeightMinUnit.Location = new System.Drawing.Point(432, 189);
         this.lblHeightMinUnit.Name = "lblHeightMinUnit";
         this.lblHeightMinUnit.Size = new System.Drawing.Size(13, 13);
         this.lblHeightMinUnit.TabIndex = 20;
         this.lblHeightMinUnit.Text = "cm";
         // 
         // radImages
         // 
         this.radImages.Location = new System.Drawing.Point(114, 101);
         this.radImages.Name = "radImages";
         this.radImages.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.radImages.Properties.Appearance.Options.UseBackColor = true;
         this.radImages.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.radImages.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "List:")});
         this.radImages.Size = new System.Drawing.Size(106, 61);
         this.radImages.TabIndex = 8;
         this.radImages.SelectedIndexChanged += new System.EventHandler(this.radImages_SelectedIndexChanged);
         // 
         // txtDocuments
         // 
         this.txtDocuments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.txtDocuments.Enabled = false;
         this.txtDocuments.Location = new System.Drawing.Point(255, 56);
         this.txtDocuments.Name = "txtDocuments";
         this.txtDocuments.Size = new System.Drawing.Size(408, 20);
         this.txtDocuments.TabIndex = 4;
         // 
         // lblDocuments
         // 
         this.lblDocuments.Location = new System.Drawing.Point(6, 31);
         this.lblDocuments.Name = "lblDocuments";
         this.lblDocuments.Size = new System.Drawing.Size(57, 13);
         this.lblDocuments.TabIndex = 1;
         this.lblDocuments.Text = "Doc&uments:";
         // 
         // tipDocuments
         // 
         this.tipDocuments.EditValue = global::CB_Multi_3._3.Properties.Resources.Info;
         this.tipDocuments.Location = new System.Drawing.Point(227, 54);
         this.tipDocuments.Name = "tipDocuments";
         this.tipDocuments.Properties.AllowFocused = false;
         this.tipDocuments.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipDocuments.Properties.Appearance.Options.UseBackColor = true;
         this.tipDocuments.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipDocuments.Size = new System.Drawing.Size(24, 24);
         toolTipItem4.Text = "Type document numbers or ranges separated by commas.\r\nNegative numbers identify documents starting from the\r\nend of the batch.\r\nFor example, type 1, 3, 5-12, -7, -4--1";
         superToolTip4.Items.Add(toolTipItem4);
         this.tipDocuments.SuperTip = superToolTip4;
         this.tipDocuments.TabIndex = 3;
         this.tipDocuments.ToolTipController = this.toolTipController;
         // 
         // radDocuments
         // 
         this.radDocuments.Location = new System.Drawing.Point(114, 21);
         this.radDocuments.Name = "radDocuments";
         this.radDocuments.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.radDocuments.Properties.Appearance.Options.UseBackColor = true;
         this.radDocuments.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.radDocuments.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "List:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "List in index field:")});
         this.radDocuments.Size = new System.Drawing.Size(135, 88);
         this.radDocuments.TabIndex = 2;
         this.radDocuments.SelectedIndexChanged += new System.EventHandler(this.radDocuments_SelectedIndexChanged);
         // 
         // panelSplitBatch
         // 
         this.panelSplitBatch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.panelSplitBatch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelSplitBatch.Controls.Add(this.chkSplitBatch);
         this.panelSplitBatch.Controls.Add(this.lstSplitBatch);
         this.panelSplitBatch.Controls.Add(this.tipSplitBatch);
         this.panelSplitBatch.Enabled = false;
         this.panelSplitBatch.Location = new System.Drawing.Point(0, 0);
         this.panelSplitBatch.Name = "panelSplitBatch";
         this.panelSplitBatch.Size = new System.Drawing.Size(675, 25);
         this.panelSplitBatch.TabIndex = 0;
         // 
         // chkSplitBatch
         // 
         this.chkSplitBatch.Location = new System.Drawing.Point(5, 3);
         this.chkSplitBatch.Name = "chkSplitBatch";
         this.chkSplitBatch.Properties.Caption = "Create a batch per index &value:";
         this.chkSplitBatch.Size = new System.Drawing.Size(190, 18);
         this.chkSplitBatch.TabIndex = 0;
         this.chkSplitBatch.CheckedChanged += new System.EventHandler(this.chkSplitBatch_CheckedChanged);
         // 
         // lstSplitBatch
         // 
         this.lstSplitBatch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.lstSplitBatch.Enabled = false;
         this.lstSplitBatch.Location = new System.Drawing.Point(256, 2);
         this.lstSplitBatch.Name = "lstSplitBatch";
         this.lstSplitBatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstSplitBatch.Properties.DropDownRows = 15;
         this.lstSplitBatch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstSplitBatch.Size = new System.Drawing.Size(408, 20);
         this.lstSplitBatch.TabIndex = 2;
         // 
         // tipSplitBatch
         // 
         this.tipSplitBatch.EditValue = global::CB_Multi_3._3.Properties.Resources.Info;
         this.tipSplitBatch.Location = new System.Drawing.Point(227, 0);
         this.tipSplitBatch.Name = "tipSplitBatch";
         this.tipSplitBatch.Properties.AllowFocused = false;
         this.tipSplitBatch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipSplitBatch.Properties.Appearance.Options.UseBackColor = true;
         this.tipSplitBatch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipSplitBatch.Size = new System.Drawing.Size(24, 24);
         toolTipItem5.Text = "When an index field is selected, the original batch is split in multiple batches, one per index value. The name of each batch is set to the index value.";
         superToolTip5.Items.Add(toolTipItem5);
         this.tipSplitBatch.SuperTip = superToolTip5;
         this.tipSplitBatch.TabIndex = 1;
         this.tipSplitBatch.ToolTipController = this.toolTipController;
         // 
         // panelBW
         // 
         this.panelBW.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.panelBW.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelBW.Controls.Add(this.panelConvertBW);
         this.panelBW.Location = new System.Drawing.Point(0, 261);
         this.panelBW.Name = "panelBW";
         this.panelBW.Size = new System.Drawing.Size(675, 26);
         this.panelBW.TabIndex = 33;
         // 
         // panelConvertBW
         // 
         this.panelConvertBW.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.panelConvertBW.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelConvertBW.Controls.Add(this.lstFaintText);
         this.panelConvertBW.Controls.Add(this.chkConvertBw);
         this.panelConvertBW.Controls.Add(this.lblFaintText);
         this.panelConvertBW.Location = new System.Drawing.Point(0, 0);
         this.panelConvertBW.Name = "panelConvertBW";
         this.panelConvertBW.Size = new System.Drawing.Size(675, 25);
         this.panelConvertBW.TabIndex = 32;
         // 
         // lstFaintText
         // 
         this.lstFaintText.Enabled = false;
         this.lstFaintText.Location = new System.Drawing.Point(371, 3);
         this.lstFaintText.Name = "lstFaintText";
         this.lstFaintText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstFaintText.Properties.DropDownRows = 15;
         this.lstFaintText.Properties.EditFormat.FormatString = "###";
         this.lstFaintText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.lstFaintText.Properties.Items.AddRange(new object[] {
            "Low",
            "Normal",
            "High"});
         this.lstFaintText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstFaintText.Size = new System.Drawing.Size(74, 20);
         this.lstFaintText.TabIndex = 3;
         // 
         // chkConvertBw
         // 
         this.chkConvertBw.Location = new System.Drawing.Point(119, 3);
         this.chkConvertBw.Name = "chkConvertBw";
         this.chkConvertBw.Properties.Caption = "&Convert to B&&W";
         this.chkConvertBw.Size = new System.Drawing.Size(119, 18);
         this.chkConvertBw.TabIndex = 1;
         this.chkConvertBw.CheckedChanged += new System.EventHandler(this.chkConvertBW_CheckedChanged);
         // 
         // lblFaintText
         // 
         this.lblFaintText.Enabled = false;
         this.lblFaintText.Location = new System.Drawing.Point(255, 6);
         this.lblFaintText.Name = "lblFaintText";
         this.lblFaintText.Size = new System.Drawing.Size(99, 13);
         this.lblFaintText.TabIndex = 2;
         this.lblFaintText.Text = "&Faint text detection:";
         // 
         // chkEnabled
         // 
         this.chkEnabled.Location = new System.Drawing.Point(184, 133);
         this.chkEnabled.Name = "chkEnabled";
         this.chkEnabled.Properties.Caption = "Ena&ble exporter";
         this.chkEnabled.Size = new System.Drawing.Size(115, 18);
         this.chkEnabled.TabIndex = 13;
         this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
         // 
         // lblDescription
         // 
         this.lblDescription.Location = new System.Drawing.Point(185, 89);
         this.lblDescription.Name = "lblDescription";
         this.lblDescription.Size = new System.Drawing.Size(57, 13);
         this.lblDescription.TabIndex = 8;
         this.lblDescription.Text = "&Description:";
         // 
         // tipDescription
         // 
         this.tipDescription.EditValue = global::CB_Multi_3._3.Properties.Resources.Info;
         this.tipDescription.Location = new System.Drawing.Point(292, 84);
         this.tipDescription.Name = "tipDescription";
         this.tipDescription.Properties.AllowFocused = false;
         this.tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
         this.tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipDescription.Size = new System.Drawing.Size(24, 24);
         toolTipItem6.Text = "You can add an optional description here to document the function of the exporter.";
         superToolTip6.Items.Add(toolTipItem6);
         this.tipDescription.SuperTip = superToolTip6;
         this.tipDescription.TabIndex = 9;
         this.tipDescription.ToolTipController = this.toolTipController;
         // 
         // txtDescription
         // 
         this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.txtDescription.Location = new System.Drawing.Point(321, 86);
         this.txtDescription.Name = "txtDescription";
         this.txtDescription.Size = new System.Drawing.Size(321, 20);
         this.txtDescription.TabIndex = 10;
         this.txtDescription.EditValueChanged += new System.EventHandler(this.txtDescription_EditValueChanged);
         // 
         // lblExporter
         // 
         this.lblExporter.Location = new System.Drawing.Point(8, 89);
         this.lblExporter.Name = "lblExporter";
         this.lblExporter.Size = new System.Drawing.Size(46, 13);
         this.lblExporter.TabIndex = 6;
         this.lblExporter.Text = "Expo&rter:";
         // 
         // lstCurrent
         // 
         this.lstCurrent.Location = new System.Drawing.Point(62, 86);
         this.lstCurrent.Name = "lstCurrent";
         this.lstCurrent.Properties.Appearance.Options.UseTextOptions = true;
         this.lstCurrent.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.lstCurrent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstCurrent.Properties.DropDownRows = 15;
         this.lstCurrent.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstCurrent.Size = new System.Drawing.Size(52, 20);
         this.lstCurrent.TabIndex = 7;
         this.lstCurrent.SelectedIndexChanged += new System.EventHandler(this.lstCurrent_SelectedIndexChanged);
         // 
         // btnOK
         // 
         this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.btnOK.Location = new System.Drawing.Point(556, 511);
         this.btnOK.Name = "btnOK";
         this.btnOK.Size = new System.Drawing.Size(86, 23);
         this.btnOK.TabIndex = 18;
         this.btnOK.Text = "OK";
         this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
         // 
         // btnActivate
         // 
         this.btnActivate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.btnActivate.Enabled = false;
         this.btnActivate.Location = new System.Drawing.Point(335, 511);
         this.btnActivate.Name = "btnActivate";
         this.btnActivate.Size = new System.Drawing.Size(107, 23);
         this.btnActivate.TabIndex = 16;
         this.btnActivate.Text = "&Activate...";
         this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
         // 
         // btnCancel
         // 
         this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(656, 511);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(86, 23);
         this.btnCancel.TabIndex = 19;
         this.btnCancel.Text = "Cancel";
         // 
         // chkUseList
         // 
         this.chkUseList.Location = new System.Drawing.Point(7, 9);
         this.chkUseList.Name = "chkUseList";
         this.chkUseList.Properties.Caption = "Se&lect exporter(s) from value of index field:";
         this.chkUseList.Size = new System.Drawing.Size(268, 18);
         this.chkUseList.TabIndex = 0;
         this.chkUseList.CheckedChanged += new System.EventHandler(this.chkUseList_CheckedChanged);
         // 
         // tipList
         // 
         this.tipList.EditValue = global::CB_Multi_3._3.Properties.Resources.Info;
         this.tipList.Location = new System.Drawing.Point(292, 6);
         this.tipList.Name = "tipList";
         this.tipList.Properties.AllowFocused = false;
         this.tipList.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipList.Properties.Appearance.Options.UseBackColor = true;
         this.tipList.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipList.Size = new System.Drawing.Size(24, 24);
         toolTipItem7.Text = "The index field should contain a comma separated list of exporters.\r\nFor example if the index value is 1,2,5 the document would be exported with exporters 1, 2 and 5.";
         superToolTip7.Items.Add(toolTipItem7);
         this.tipList.SuperTip = superToolTip7;
         this.tipList.TabIndex = 1;
         this.tipList.ToolTipController = this.toolTipController;
         // 
         // lstListField
         // 
         this.lstListField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.lstListField.Enabled = false;
         this.lstListField.Location = new System.Drawing.Point(321, 8);
         this.lstListField.Name = "lstListField";
         this.lstListField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstListField.Properties.DropDownRows = 15;
         this.lstListField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstListField.Size = new System.Drawing.Size(421, 20);
         this.lstListField.TabIndex = 2;
         // 
         // lblParallel
         // 
         this.lblParallel.Location = new System.Drawing.Point(185, 37);
         this.lblParallel.Name = "lblParallel";
         this.lblParallel.Size = new System.Drawing.Size(75, 13);
         this.lblParallel.TabIndex = 3;
         this.lblParallel.Text = "Export method:";
         // 
         // lstParallel
         // 
         this.lstParallel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.lstParallel.Location = new System.Drawing.Point(321, 34);
         this.lstParallel.Name = "lstParallel";
         this.lstParallel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.lstParallel.Properties.DropDownRows = 15;
         this.lstParallel.Properties.EditFormat.FormatString = "###";
         this.lstParallel.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.lstParallel.Properties.Items.AddRange(new object[] {
            "Stream by stream",
            "Document by document"});
         this.lstParallel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         this.lstParallel.Size = new System.Drawing.Size(421, 20);
         this.lstParallel.TabIndex = 4;
         this.lstParallel.SelectedIndexChanged += new System.EventHandler(this.lstParallel_SelectedIndexChanged);
         // 
         // popupMenuSettings
         // 
         this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopyStream),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
         this.popupMenuSettings.Manager = this.barManagerForPopupMenu;
         this.popupMenuSettings.Name = "popupMenuSettings";
         this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
         // 
         // mnuCopyStream
         // 
         this.mnuCopyStream.Caption = "Copy stream";
         this.mnuCopyStream.Id = 53;
         this.mnuCopyStream.Name = "mnuCopyStream";
         this.mnuCopyStream.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopyStream_ItemClick);
         // 
         // mnuPaste
         // 
         this.mnuPaste.Caption = "Paste stream";
         this.mnuPaste.Id = 54;
         this.mnuPaste.Name = "mnuPaste";
         this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
         // 
         // barManagerForPopupMenu
         // 
         this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
         this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
         this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
         this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
         this.barManagerForPopupMenu.Form = this;
         this.barManagerForPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnERuleClipEditor,
            this.btnVRuleText,
            this.btnVRuleQuickChoice,
            this.btnERuleClip,
            this.btnVRuleNumber,
            this.btnFRuleFormatDate,
            this.btnFRuleFormatTime,
            this.btnFRuleFormatNumber,
            this.btnFRuleFormatText,
            this.btnFRuleFormatChangeCase,
            this.btnVRuleDate,
            this.btnERuleImageEditor,
            this.btnVRuleDatabase,
            this.mnuFRuleEdit,
            this.mnuFRuleFormat,
            this.btnFRuleFormatKeepCharacters,
            this.btnFRuleFormatRemoveCharacters,
            this.btnFRuleFormatRemoveText,
            this.btnFRuleFormatReplaceText,
            this.btnFRuleFormatSetFieldValue,
            this.btnCRightTest,
            this.mnuFRuleCalculation,
            this.btnFRuleEditCalcDate,
            this.mnuCopyStream,
            this.mnuPaste,
            this.btnVRuleMultiLine,
            this.btnERuleAppendImage,
            this.btnERuleAppendKofaxImages});
         this.barManagerForPopupMenu.MaxItemId = 59;
         // 
         // barDockControlTop
         // 
         this.barDockControlTop.CausesValidation = false;
         this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
         this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
         this.barDockControlTop.Manager = this.barManagerForPopupMenu;
         this.barDockControlTop.Size = new System.Drawing.Size(754, 0);
         // 
         // barDockControlBottom
         // 
         this.barDockControlBottom.CausesValidation = false;
         this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.barDockControlBottom.Location = new System.Drawing.Point(0, 546);
         this.barDockControlBottom.Manager = this.barManagerForPopupMenu;
         this.barDockControlBottom.Size = new System.Drawing.Size(754, 0);
         // 
         // barDockControlLeft
         // 
         this.barDockControlLeft.CausesValidation = false;
         this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
         this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
         this.barDockControlLeft.Manager = this.barManagerForPopupMenu;
         this.barDockControlLeft.Size = new System.Drawing.Size(0, 546);
         // 
         // barDockControlRight
         // 
         this.barDockControlRight.CausesValidation = false;
         this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
         this.barDockControlRight.Location = new System.Drawing.Point(754, 0);
         this.barDockControlRight.Manager = this.barManagerForPopupMenu;
         this.barDockControlRight.Size = new System.Drawing.Size(0, 546);
         // 
         // btnERuleClipEditor
         // 
         this.btnERuleClipEditor.Caption = "Clipping Editor";
         this.btnERuleClipEditor.Id = 27;
         this.btnERuleClipEditor.Name = "btnERuleClipEditor";
         // 
         // btnVRuleText
         // 
         this.btnVRuleText.Caption = "Text";
         this.btnVRuleText.Id = 28;
         this.btnVRuleText.Name = "btnVRuleText";
         // 
         // btnVRuleQuickChoice
         // 
         this.btnVRuleQuickChoice.Caption = "Quick choice";
         this.btnVRuleQuickChoice.Id = 29;
         this.btnVRuleQuickChoice.Name = "btnVRuleQuickChoice";
         // 
         // btnERuleClip
         // 
         this.btnERuleClip.Caption = "Clipping";
         this.btnERuleClip.Id = 30;
         this.btnERuleClip.Name = "btnERuleClip";
         // 
         // btnVRuleNumber
         // 
         this.btnVRuleNumber.Caption = "Number";
         this.btnVRuleNumber.Id = 31;
         this.btnVRuleNumber.Name = "btnVRuleNumber";
         // 
         // btnFRuleFormatDate
         // 
         this.btnFRuleFormatDate.Caption = "Date";
         this.btnFRuleFormatDate.Id = 32;
         this.btnFRuleFormatDate.Name = "btnFRuleFormatDate";
         // 
         // btnFRuleFormatTime
         // 
         this.btnFRuleFormatTime.Caption = "Time";
         this.btnFRuleFormatTime.Enabled = false;
         this.btnFRuleFormatTime.Id = 33;
         this.btnFRuleFormatTime.Name = "btnFRuleFormatTime";
         this.btnFRuleFormatTime.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
         // 
         // btnFRuleFormatNumber
         // 
         this.btnFRuleFormatNumber.Caption = "Number";
         this.btnFRuleFormatNumber.Id = 34;
         this.btnFRuleFormatNumber.Name = "btnFRuleFormatNumber";
         // 
         // btnFRuleFormatText
         // 
         this.btnFRuleFormatText.Caption = "Text";
         this.btnFRuleFormatText.Id = 35;
         this.btnFRuleFormatText.Name = "btnFRuleFormatText";
         // 
         // btnFRuleFormatChangeCase
         // 
         this.btnFRuleFormatChangeCase.Caption = "Change case";
         this.btnFRuleFormatChangeCase.Id = 36;
         this.btnFRuleFormatChangeCase.Name = "btnFRuleFormatChangeCase";
         // 
         // btnVRuleDate
         // 
         this.btnVRuleDate.Caption = "Date";
         this.btnVRuleDate.Id = 37;
         this.btnVRuleDate.Name = "btnVRuleDate";
         // 
         // btnERuleImageEditor
         // 
         this.btnERuleImageEditor.Caption = "Image Editor";
         this.btnERuleImageEditor.Id = 38;
         this.btnERuleImageEditor.Name = "btnERuleImageEditor";
         // 
         // btnVRuleDatabase
         // 
         this.btnVRuleDatabase.Caption = "Database Lookup";
         this.btnVRuleDatabase.Id = 40;
         this.btnVRuleDatabase.Name = "btnVRuleDatabase";
         // 
         // mnuFRuleEdit
         // 
         this.mnuFRuleEdit.Caption = "Edit";
         this.mnuFRuleEdit.Id = 41;
         this.mnuFRuleEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatKeepCharacters),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatRemoveCharacters),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatRemoveText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatReplaceText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatSetFieldValue, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFRuleCalculation)});
         this.mnuFRuleEdit.Name = "mnuFRuleEdit";
         // 
         // btnFRuleFormatKeepCharacters
         // 
         this.btnFRuleFormatKeepCharacters.Caption = "Keep characters";
         this.btnFRuleFormatKeepCharacters.Id = 43;
         this.btnFRuleFormatKeepCharacters.Name = "btnFRuleFormatKeepCharacters";
         // 
         // btnFRuleFormatRemoveCharacters
         // 
         this.btnFRuleFormatRemoveCharacters.Caption = "Remove characters";
         this.btnFRuleFormatRemoveCharacters.Id = 44;
         this.btnFRuleFormatRemoveCharacters.Name = "btnFRuleFormatRemoveCharacters";
         // 
         // btnFRuleFormatRemoveText
         // 
         this.btnFRuleFormatRemoveText.Caption = "Remove text";
         this.btnFRuleFormatRemoveText.Id = 45;
         this.btnFRuleFormatRemoveText.Name = "btnFRuleFormatRemoveText";
         // 
         // btnFRuleFormatReplaceText
         // 
         this.btnFRuleFormatReplaceText.Caption = "Replace text";
         this.btnFRuleFormatReplaceText.Id = 46;
         this.btnFRuleFormatReplaceText.Name = "btnFRuleFormatReplaceText";
         // 
         // btnFRuleFormatSetFieldValue
         // 
         this.btnFRuleFormatSetFieldValue.Caption = "Set field value";
         this.btnFRuleFormatSetFieldValue.Id = 47;
         this.btnFRuleFormatSetFieldValue.Name = "btnFRuleFormatSetFieldValue";
         // 
         // mnuFRuleCalculation
         // 
         this.mnuFRuleCalculation.Caption = "Calculate";
         this.mnuFRuleCalculation.Id = 51;
         this.mnuFRuleCalculation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleEditCalcDate)});
         this.mnuFRuleCalculation.Name = "mnuFRuleCalculation";
         // 
         // btnFRuleEditCalcDate
         // 
         this.btnFRuleEditCalcDate.Caption = "Date";
         this.btnFRuleEditCalcDate.Id = 52;
         this.btnFRuleEditCalcDate.Name = "btnFRuleEditCalcDate";
         // 
         // mnuFRuleFormat
         // 
         this.mnuFRuleFormat.Caption = "Format";
         this.mnuFRuleFormat.Id = 42;
         this.mnuFRuleFormat.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatChangeCase),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatDate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFRuleFormatTime)});
         this.mnuFRuleFormat.Name = "mnuFRuleFormat";
         // 
         // btnCRightTest
         // 
         this.btnCRightTest.Caption = "Test up to this rule";
         this.btnCRightTest.Id = 48;
         this.btnCRightTest.Name = "btnCRightTest";
         // 
         // btnVRuleMultiLine
         // 
         this.btnVRuleMultiLine.Caption = "Multi-line text";
         this.btnVRuleMultiLine.Id = 55;
         this.btnVRuleMultiLine.Name = "btnVRuleMultiLine";
         // 
         // btnERuleAppendImage
         // 
         this.btnERuleAppendImage.Caption = "Append Image";
         this.btnERuleAppendImage.Id = 56;
         this.btnERuleAppendImage.Name = "btnERuleAppendImage";
         // 
         // btnERuleAppendKofaxImages
         // 
         this.btnERuleAppendKofaxImages.Caption = "Append Kofax Images";
         this.btnERuleAppendKofaxImages.Id = 57;
         this.btnERuleAppendKofaxImages.Name = "btnERuleAppendKofaxImages";
         // 
         // btnSettings
         // 
         this.btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         this.btnSettings.Location = new System.Drawing.Point(8, 511);
         this.btnSettings.Name = "btnSettings";
         this.btnSettings.Size = new System.Drawing.Size(75, 23);
         this.btnSettings.TabIndex = 15;
         this.btnSettings.Text = "Settings...";
         this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
         // 
         // chkProgress
         // 
         this.chkProgress.Location = new System.Drawing.Point(184, 3);
         this.chkProgress.Name = "chkProgress";
         this.chkProgress.Properties.Caption = "Sho&w progress";
         this.chkProgress.Size = new System.Drawing.Size(115, 18);
         this.chkProgress.TabIndex = 0;
         this.chkProgress.CheckedChanged += new System.EventHandler(this.chkProgress_CheckedChanged);
         // 
         // tipProgress
         // 
         this.tipProgress.EditValue = global::CB_Multi_3._3.Properties.Resources.Info;
         this.tipProgress.Location = new System.Drawing.Point(292, 0);
         this.tipProgress.Name = "tipProgress";
         this.tipProgress.Properties.AllowFocused = false;
         this.tipProgress.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.tipProgress.Properties.Appearance.Options.UseBackColor = true;
         this.tipProgress.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.tipProgress.Size = new System.Drawing.Size(24, 24);
         toolTipItem8.Text = "Show export progress in a pop-up window.\r\nChanging the settings for one connector will change them for all connectors in the job.";
         superToolTip8.Items.Add(toolTipItem8);
         this.tipProgress.SuperTip = superToolTip8;
         this.tipProgress.TabIndex = 1;
         this.tipProgress.ToolTipController = this.toolTipController;
         // 
         // btnProgress
         // 
         this.btnProgress.Enabled = false;
         this.btnProgress.Location = new System.Drawing.Point(320, 1);
         this.btnProgress.Name = "btnProgress";
         this.btnProgress.Size = new System.Drawing.Size(86, 23);
         this.btnProgress.TabIndex = 2;
         this.btnProgress.Text = "Setup...";
         this.btnProgress.Click += new System.EventHandler(this.btnProgress_Click);
         // 
         // panelShowProgress
         // 
         this.panelShowProgress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.panelShowProgress.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelShowProgress.Controls.Add(this.btnProgress);
         this.panelShowProgress.Controls.Add(this.tipProgress);
         this.panelShowProgress.Controls.Add(this.chkProgress);
         this.panelShowProgress.Location = new System.Drawing.Point(0, 58);
         this.panelShowProgress.Name = "panelShowProgress";
         this.panelShowProgress.Size = new System.Drawing.Size(754, 25);
         this.panelShowProgress.TabIndex = 5;
         // 
         // btnDescriptionSetup
         // 
         this.btnDescriptionSetup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this.btnDescriptionSetup.Location = new System.Drawing.Point(656, 85);
         this.btnDescriptionSetup.Name = "btnDescriptionSetup";
         this.btnDescriptionSetup.Size = new System.Drawing.Size(86, 23);
         this.btnDescriptionSetup.TabIndex = 11;
         this.btnDescriptionSetup.Text = "Setup...";
         this.btnDescriptionSetup.Click += new System.EventHandler(this.btnDescriptionSetup_Click);
         // 
         // popupMenuDescriptionBatch
         // 
         this.popupMenuDescriptionBatch.Manager = this.barManagerForPopupMenu;
         this.popupMenuDescriptionBatch.Name = "popupMenuDescriptionBatch";
         // 
         // txtSampleDescription
         // 
         this.txtSampleDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.txtSampleDescription.Appearance.Options.UseTextOptions = true;
         this.txtSampleDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this.txtSampleDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         this.txtSampleDescription.Location = new System.Drawing.Point(324, 109);
         this.txtSampleDescription.Name = "txtSampleDescription";
         this.txtSampleDescription.Size = new System.Drawing.Size(417, 20);
         this.txtSampleDescription.TabIndex = 12;
         // 
         // btnHelp
         // 
         this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.btnHelp.Location = new System.Drawing.Point(456, 511);
         this.btnHelp.Name = "btnHelp";
         this.btnHelp.Size = new System.Drawing.Size(86, 23);
         this.btnHelp.TabIndex = 17;
         this.btnHelp.Text = "&Help";
         this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
         // 
         // popupMenuDescriptionDocument
         // 
         this.popupMenuDescriptionDocument.Manager = this.barManagerForPopupMenu;
         this.popupMenuDescriptionDocument.Name = "popupMenuDescriptionDocument";
         // 
         // SetupDialog
         // 
         this.AcceptButton = this.btnOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(754, 546);
         this.Controls.Add(this.btnHelp);
         this.Controls.Add(this.txtSampleDescription);
         this.Controls.Add(this.btnDescriptionSetup);
         this.Controls.Add(this.btnSettings);
         this.Controls.Add(this.lstParallel);
         this.Controls.Add(this.lblParallel);
         this.Controls.Add(this.lstListField);
         this.Controls.Add(this.tipList);
         this.Controls.Add(this.chkEnabled);
         this.Controls.Add(this.grpSettings);
         this.Controls.Add(this.lblExporter);
         this.Controls.Add(this.txtDescription);
         this.Controls.Add(this.tipDescription);
         this.Controls.Add(this.lstCurrent);
         this.Controls.Add(this.lblDescription);
         this.Controls.Add(this.btnOK);
         this.Controls.Add(this.btnActivate);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.chkUseList);
         this.Controls.Add(this.panelShowProgress);
         this.Controls.Add(this.barDockControlLeft);
         this.Controls.Add(this.barDockControlRight);
         this.Controls.Add(this.barDockControlBottom);
         this.Controls.Add(this.barDockControlTop);
         this.IconOptions.ShowIcon = false;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "SetupDialog";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Multi Export - {0} - Setup{1}";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupDialog_FormClosing);
         this.Load += new System.EventHandler(this.SetupDialog_Load);
         ((System.ComponentModel.ISupportInitialize)(this.lstConnector.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.grpSettings)).EndInit();
         this.grpSettings.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.panelSettings)).EndInit();
         this.panelSettings.ResumeLayout(false);
         this.panelSettings.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.chkScale.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtQuality.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstScale.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipResolution.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstDocumentsField.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipDocumentsField.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtImages.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtWidthMin.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtWidthMax.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtHeightMax.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstResolution.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkResolution.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkOfSize.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtHeightMin.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipImages.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.radImages.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDocuments.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipDocuments.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.radDocuments.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelSplitBatch)).EndInit();
         this.panelSplitBatch.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.chkSplitBatch.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstSplitBatch.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipSplitBatch.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelBW)).EndInit();
         this.panelBW.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.panelConvertBW)).EndInit();
         this.panelConvertBW.ResumeLayout(false);
         this.panelConvertBW.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.lstFaintText.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkConvertBw.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipDescription.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstCurrent.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkUseList.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipList.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstListField.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.lstParallel.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.chkProgress.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tipProgress.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelShowProgress)).EndInit();
         this.panelShowProgress.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.popupMenuDescriptionBatch)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.popupMenuDescriptionDocument)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private DevExpress.XtraEditors.ComboBoxEdit lstConnector;
      private DevExpress.XtraEditors.SimpleButton btnConnectorSetup;
      private DevExpress.XtraEditors.GroupControl grpSettings;
      private DevExpress.XtraEditors.ComboBoxEdit lstResolution;
      private DevExpress.XtraEditors.CheckEdit chkResolution;
      private DevExpress.XtraEditors.CheckEdit chkOfSize;
      private DevExpress.XtraEditors.SpinEdit txtHeightMin;
      private DevExpress.XtraEditors.PictureEdit tipImages;
      private DevExpress.XtraEditors.LabelControl lblHeightMinUnit;
      private DevExpress.XtraEditors.LabelControl lblHeightMax;
      private DevExpress.XtraEditors.LabelControl lblHeightMin;
      private DevExpress.XtraEditors.LabelControl lblWidthMin;
      private DevExpress.XtraEditors.LabelControl lblWidthMax;
      private DevExpress.XtraEditors.LabelControl lblHeightMaxUnit;
      private DevExpress.XtraEditors.SpinEdit txtHeightMax;
      private DevExpress.XtraEditors.LabelControl lblWidthMaxUnit;
      private DevExpress.XtraEditors.SpinEdit txtWidthMax;
      private DevExpress.XtraEditors.LabelControl lblWidthMinUnit;
      private DevExpress.XtraEditors.SpinEdit txtWidthMin;
      private DevExpress.XtraEditors.TextEdit txtImages;
      private DevExpress.XtraEditors.RadioGroup radImages;
      private DevExpress.XtraEditors.LabelControl lblExporter;
      private DevExpress.XtraEditors.ComboBoxEdit lstCurrent;
      private DevExpress.XtraEditors.SimpleButton btnOK;
      private DevExpress.XtraEditors.SimpleButton btnActivate;
      private DevExpress.XtraEditors.SimpleButton btnCancel;
      private DevExpress.XtraEditors.TextEdit txtDescription;
      private DevExpress.XtraEditors.LabelControl lblDescription;
      private DevExpress.XtraEditors.LabelControl lblExport;
      private DevExpress.XtraEditors.LabelControl lblImages;
      private DevExpress.XtraEditors.PictureEdit tipDescription;
      private DevExpress.XtraEditors.CheckEdit chkEnabled;
      private DevExpress.XtraEditors.PanelControl panelSettings;
      private DevExpress.Utils.ToolTipController toolTipController;
      private DevExpress.XtraEditors.CheckEdit chkConvertBw;
      private DevExpress.XtraEditors.LabelControl lblImageProcessing;
      private DevExpress.XtraEditors.LabelControl lblFaintText;
      private DevExpress.XtraEditors.CheckEdit chkUseList;
      private DevExpress.XtraEditors.PictureEdit tipList;
      private DevExpress.XtraEditors.ComboBoxEdit lstListField;
      private DevExpress.XtraEditors.TextEdit txtDocuments;
      private DevExpress.XtraEditors.LabelControl lblDocuments;
      private DevExpress.XtraEditors.PictureEdit tipDocuments;
      private DevExpress.XtraEditors.RadioGroup radDocuments;
      private DevExpress.XtraEditors.ComboBoxEdit lstDocumentsField;
      private DevExpress.XtraEditors.PictureEdit tipDocumentsField;
      private DevExpress.XtraEditors.LabelControl lblParallel;
      private DevExpress.XtraEditors.ComboBoxEdit lstParallel;
      private DevExpress.XtraBars.PopupMenu popupMenuSettings;
      private DevExpress.XtraBars.BarButtonItem mnuCopyStream;
      private DevExpress.XtraBars.BarButtonItem mnuPaste;
      private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
      private DevExpress.XtraBars.BarDockControl barDockControlTop;
      private DevExpress.XtraBars.BarDockControl barDockControlBottom;
      private DevExpress.XtraBars.BarDockControl barDockControlLeft;
      private DevExpress.XtraBars.BarDockControl barDockControlRight;
      private DevExpress.XtraEditors.SimpleButton btnSettings;
      private DevExpress.XtraBars.BarButtonItem btnERuleClipEditor;
      private DevExpress.XtraBars.BarButtonItem btnVRuleText;
      private DevExpress.XtraBars.BarButtonItem btnVRuleQuickChoice;
      private DevExpress.XtraBars.BarButtonItem btnERuleClip;
      private DevExpress.XtraBars.BarButtonItem btnVRuleNumber;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatDate;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatTime;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatNumber;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatText;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatChangeCase;
      private DevExpress.XtraBars.BarButtonItem btnVRuleDate;
      private DevExpress.XtraBars.BarButtonItem btnERuleImageEditor;
      private DevExpress.XtraBars.BarButtonItem btnVRuleDatabase;
      private DevExpress.XtraBars.BarSubItem mnuFRuleEdit;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatKeepCharacters;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatRemoveCharacters;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatRemoveText;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatReplaceText;
      private DevExpress.XtraBars.BarButtonItem btnFRuleFormatSetFieldValue;
      private DevExpress.XtraBars.BarSubItem mnuFRuleCalculation;
      private DevExpress.XtraBars.BarButtonItem btnFRuleEditCalcDate;
      private DevExpress.XtraBars.BarSubItem mnuFRuleFormat;
      private DevExpress.XtraBars.BarButtonItem btnCRightTest;
      private DevExpress.XtraBars.BarButtonItem btnVRuleMultiLine;
      private DevExpress.XtraBars.BarButtonItem btnERuleAppendImage;
      private DevExpress.XtraBars.BarButtonItem btnERuleAppendKofaxImages;
      private DevExpress.XtraEditors.PictureEdit tipProgress;
      private DevExpress.XtraEditors.CheckEdit chkProgress;
      private DevExpress.XtraEditors.SimpleButton btnProgress;
      private DevExpress.XtraEditors.PanelControl panelShowProgress;
      private DevExpress.XtraEditors.PictureEdit tipResolution;
      private DevExpress.XtraEditors.SimpleButton btnDescriptionSetup;
      private DevExpress.XtraBars.PopupMenu popupMenuDescriptionBatch;
      private DevExpress.XtraEditors.LabelControl txtSampleDescription;
      private DevExpress.XtraEditors.SimpleButton btnHelp;
      private DevExpress.XtraEditors.ComboBoxEdit lstFaintText;
      private DevExpress.XtraEditors.PictureEdit tipSplitBatch;
      private DevExpress.XtraEditors.ComboBoxEdit lstSplitBatch;
      private DevExpress.XtraEditors.PanelControl panelSplitBatch;
      private DevExpress.XtraEditors.CheckEdit chkSplitBatch;
      private DevExpress.XtraBars.PopupMenu popupMenuDescriptionDocument;
      private DevExpress.XtraEditors.PanelControl panelConvertBW;
      private DevExpress.XtraEditors.ComboBoxEdit lstScale;
      private DevExpress.XtraEditors.SpinEdit txtQuality;
      private DevExpress.XtraEditors.LabelControl lblQuality;
      private DevExpress.XtraEditors.PanelControl panelBW;
      private DevExpress.XtraEditors.CheckEdit chkScale;
   }
}
