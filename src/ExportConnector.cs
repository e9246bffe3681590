/*
 * Fans each released document out to several configured export sub-connectors, and enforces
 * demonstration-mode limits and stamping while the connector is not activated. The host drives it
 * in order: DeserializeSettings, CustomizeSettings, StartRelease, StartBatch, Release once per
 * document, EndBatch, then EndRelease. In parallel mode the sub-connectors are built in
 * CustomizeSettings and run in step with this connector, so each document goes to every matching
 * sub-connector as soon as it arrives. In sequential mode Release only gathers each connector's
 * share of documents into a per-connector Batch, and EndRelease then runs a newly deserialized
 * sub-connector through a full release for each gathered batch. All sub-connectors share the
 * release-data dictionary, which carries the nested progress level under "CB_Progress.Level" and
 * the ownership markers for the progress window and the temp directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using GALRANIA.Common;
using GALRANIA.Common.PdfLib;
using CB_ProductInfo;

namespace CB_Multi_3._3
{
    /// <summary>
    /// The class is a multipage release script that forwards every document to sub-connectors, and
    /// it also reports product information; which forwarding path runs is chosen by
    /// m_Settings.Parallel in each lifecycle method.
    /// </summary>
    public class ExportConnector : IReleaseScript2, ICbProductInfo
    {
        #region Constants

        /// <summary>
        /// Demonstration-mode ceiling: while not activated, StartBatch rejects any batch with more
        /// than 10 documents.
        /// </summary>
        private const int MaxiDocuments = 10;
        /// <summary>
        /// Demonstration-mode ceiling on the batch's total page count, as counted by
        /// Utilities.BatchPageCount; 101 pages are rejected and 100 pass.
        /// </summary>
        private const int MaxiPages = 100;

        #endregion

        #region Fields

        /// <summary>
        /// Set in StartRelease from the activation check; when false, StartBatch applies the limits
        /// and Release wraps each document in a StampedDocument.
        /// </summary>
        private bool m_Activated;
        private MultiSettings m_Settings;
        /// <summary>
        /// True only when this instance was the first to set the "Multi Export.TopMost"
        /// release-data key, so only the outermost instance closes TempDirectory in EndRelease.
        /// </summary>
        private bool m_TopMostMulti;
        /// <summary>
        /// True when no enclosing connector had set the "CB_Progress" key yet; such an owner
        /// publishes the progress settings and closes the progress window on a successful
        /// EndRelease.
        /// </summary>
        private bool m_TopMostProgress;
        private IJob m_Job;
        private IIndexField[] m_IndexFields;
        /// <summary>
        /// The host's release-data dictionary; the same instance is passed to every sub-connector,
        /// so keys set here are visible to nested connectors.
        /// </summary>
        private IDictionary<string, string> m_ReleaseData;
        private IApplication m_LicenseData;
        /// <summary>
        /// Created at the end of StartRelease and handed to every SelectionDocument, so Release
        /// must not run before StartRelease.
        /// </summary>
        private PdfPageConverter m_PdfConverter;
        private IBatch m_Batch;
        /// <summary>
        /// Taken from the batch in StartBatch and used as the upper bound when NumberList expands a
        /// connector's document list.
        /// </summary>
        private int m_BatchDocumentCount;
        /// <summary>
        /// Sequential mode only: one slot per configured connector, in settings order, with null in
        /// the slots of disabled connectors.
        /// </summary>
        private Exporter[] m_SeqExporter;
        /// <summary>
        /// Parallel mode: the 1-based position of each enabled connector among all configured ones.
        /// For example, with connector 1 disabled and connectors 2 and 3 enabled, this holds {2,
        /// 3}, and those are the numbers matched against the list field.
        /// </summary>
        private int[] m_ExporterNumber;
        /// <summary>
        /// Parallel mode: the settings of the enabled connectors only; m_ExporterNumber,
        /// m_SubConnector, m_Exporters and the tracking arrays all share its indexes.
        /// </summary>
        private KonnectorSettings[] m_Exporter;
        /// <summary>
        /// Parallel-mode cache of each enabled connector's document-number list; an entry is filled
        /// on the first document that reaches that connector and kept until CustomizeSettings
        /// resets the array.
        /// </summary>
        private string[] m_DocumentsList;
        private IReleaseScript2[] m_SubConnector;
        private IList<IExporter>[] m_Exporters;
        /// <summary>
        /// Computed in StartRelease from the sub-connectors' WorkingMode; it decides whether
        /// Release runs its single-page pass.
        /// </summary>
        private bool m_AtLeastOneSinglePage;
        /// <summary>
        /// Computed with m_AtLeastOneSinglePage; it decides whether Release runs its multipage
        /// pass.
        /// </summary>
        private bool m_AtLeastOneMultiPage;
        /// <summary>
        /// Marks the sub-connectors whose StartRelease returned, so that EndRelease ends only those
        /// and passes back their own handles.
        /// </summary>
        private bool[] m_StartReleaseDone;
        private object[] m_StartReleaseValue;
        /// <summary>
        /// Marks the sub-connectors whose StartBatch returned, so that EndBatch ends only those.
        /// </summary>
        private bool[] m_StartBatchDone;
        private object[] m_StartBatchValue;
        /// <summary>
        /// One flag per faint-text level, indexed by FaintText modulo the array length; a flag is
        /// set for each connector that converts to black and white. The length also sizes the
        /// second dimension of the per-document black-and-white file array in Release.
        /// </summary>
        private bool[] m_FaintText = new bool[3];

        #endregion

        #region Properties

        /// <summary>
        /// Used as the display name, as the serialization tag, as the prefix of the TopMost
        /// release-data key, and as the name given to TempDirectory and ExportConnectorSettings.
        /// </summary>
        internal static string StringId
        {
            get { return "Multi Export"; }
        }

        #endregion

        #region Class members

        //base
        public Guid Id
        {
            get
            {
                // The connector's identity is the GuidAttribute value of its own assembly, so
                // every instance reports the same Id.
                return new Guid(((GuidAttribute)Attribute.GetCustomAttribute(Assembly.GetAssembly(GetType()), typeof(GuidAttribute), false)).Value);
            }
        }
        public string Name
        {
            get { return StringId; }
        }
        public string Description
        {
            get { return "Export a selection through multiple export connectors"; }
        }
        public ReleaseMode WorkingMode
        {
            // Declaring multipage mode makes the host call Release(IDocument); the page-level
            // overloads below reject calls.
            get { return ReleaseMode.kReleaseMultiPage; }
        }
        public bool IsSupported(ReleaseMode mode)
        {
            return mode == WorkingMode;
        }
        public void DeserializeSettings(Stream input)
        {
            // Replaces m_Settings completely; nearly every other member reads m_Settings, so this
            // call has to come first.
            m_Settings = (MultiSettings)new MultiSettings().Deserialize(new Deserializer(input));
        }
        public void SerializeSettings(Stream output)
        {
            m_Settings.Serialize(StringId, output);
        }
        /// <summary>
        /// Parallel mode clears the StartBatch tracking before the activation check; if the check
        /// throws, EndBatch then finds nothing started. Sequential mode gives each enabled exporter
        /// a fresh empty Batch here, and Release later appends documents to it.
        /// </summary>
        public object StartBatch(IBatch batch)
        {
            if (m_Settings.Parallel)
            {
                m_StartBatchDone = new bool[m_Exporter.Length];
                m_StartBatchValue = new object[m_Exporter.Length];
                for (var i = 0; i < m_Exporter.Length; i++)
                {
                    m_StartBatchDone[i] = false;
                    m_StartBatchValue[i] = null;
                }
            }
            else
            {
                foreach (var exporter in m_SeqExporter)
                {
                    exporter?.NewBatch(batch);
                }
            }
            m_Batch = batch;
            m_BatchDocumentCount = batch.DocumentCount;
            // The limits and the confirmation prompt apply only while not activated.
            if (!m_Activated)
            {
                var expired = ExportConnectorSettings.Instance.IsExpired ? "Your Activation Code has expired. " : "";
                string txt;
                // For example, a batch of 11 documents, or one of 5 documents holding 101 pages in
                // total, is rejected with the combined message.
                if (MaxiDocuments < batch.DocumentCount || MaxiPages < Utilities.BatchPageCount(batch))
                {
                    var trial = String.Format("You are currently running in demonstration mode, only batches containing up to {0} documents or a total of {1} images can be exported." + Environment.NewLine +
                    "Please delete some documents or images and try again.", MaxiDocuments, MaxiPages);
                    // The hint about switching to production mode is added only when an ExpressId
                    // is set.
                    var express = String.IsNullOrEmpty(ExportConnectorSettings.Instance.ExpressId) ? "" : Environment.NewLine + "To switch the selected export connector to production mode, click 'Activate...' in the export setup dialog.";
                    throw new Exception(expired + trial + express);
                }
                txt = String.Format("Do you want to export batch {0}?", batch.Name);
                // The prompt appears only when an ActivationCode is set; any answer other than Yes
                // cancels the batch. With no ActivationCode, the batch proceeds without a prompt.
                if (!String.IsNullOrEmpty(ExportConnectorSettings.Instance.ActivationCode) && DialogResult.Yes != SupraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, expired + "You are currently running in demonstration mode, a stamp may be applied to some or all images." + Environment.NewLine + Environment.NewLine + txt, Name))
                {
                    throw new Exception("Export cancelled by user.");
                }
            }
            if (m_Settings.Parallel)
            {
                // Sub-connector batches start only after the checks pass. Each done flag is set
                // right after its call returns, so if the third StartBatch throws, EndBatch ends
                // only the first two.
                for (var i = 0; i < m_Exporter.Length; i++)
                {
                    m_StartBatchValue[i] = m_SubConnector[i].StartBatch(batch);
                    m_StartBatchDone[i] = true;
                }
            }
            // EndBatch never reads this handle; each sub-connector's own handle is kept in
            // m_StartBatchValue.
            return null; // no handle
        }
        public void Release(IDocument nullFieldDocument)
        {
            // Documents are wrapped to avoid null index values, and also stamped when not
            // activated. Every connector receives the same wrapped document.
            IDocument doc = new NoNullFieldDocument(nullFieldDocument);
            IDocument document;
            if (!m_Activated)
            {
                document = new StampedDocument(doc);
            }
            else
            {
                document = doc;
            }
            // One row per page and one column per faint-text level; this single array is passed to
            // every SelectionDocument built for this document, across all connectors.
            var tempMultiBwFiles = new BwTiffFile[document.PageCount, m_FaintText.Length];
            // ReSharper disable once TooWideLocalVariableScope
            if (m_Settings.Parallel)
            {
                // The level set by an enclosing connector, or null at the top. It is put back
                // after each sub-connector, so sibling sub-connectors never see one another's
                // levels.
                var currentLevel = Utilities.GetKey(m_ReleaseData, "CB_Progress.Level");
                // Multipage sub-connectors are served first and single-page ones after; each
                // sub-connector falls into exactly one pass because of its WorkingMode.
                if (m_AtLeastOneMultiPage)
                {
                    for (var i = 0; i < m_Exporter.Length; i++)
                    {
                        if (m_SubConnector[i].WorkingMode != ReleaseMode.kReleaseMultiPage)
                        {
                            Utilities.SetKey(m_ReleaseData, "CB_Progress.Level", currentLevel);
                            continue;
                        }
                        // The list field is normalised by removing spaces, trimming outer commas
                        // and wrapping in commas. For example, " 1, 3," becomes ",1,3,", which
                        // contains ",3," but not ",2,", so only connector number 3 of those two
                        // gets the document.
                        if (m_Settings.UseList && !(',' + document.GetIndexDataValue(m_Settings.ListField).Replace(" ", "").Trim(',') + ',').Contains("," + m_ExporterNumber[i] + ","))
                            continue;
                        var connector = m_Exporter[i];
                        if (m_DocumentsList == null)
                            m_DocumentsList = new string[m_Exporter.Length];
                        // The list is resolved once per connector. If DocumentSelection is neither
                        // List nor Field, the entry stays null, no number filter applies, and
                        // resolution is tried again on the next document.
                        if (m_DocumentsList[i] == null)
                        {
                            switch (connector.DocumentSelection)
                            {
                                case Selection.List:
                                    m_DocumentsList[i] = connector.DocumentsList;
                                    break;
                                case Selection.Field:
                                    m_DocumentsList[i] = document.GetIndexDataValue(connector.DocumentsField);
                                    break;
                            }
                        }
                        if (m_DocumentsList[i] != null)
                        {
                            try
                            {
                                // Documents whose number is not in the expanded list are skipped.
                                // An InvalidListException is swallowed, so a list that cannot be
                                // parsed lets the document through.
                                if (!NumberList.Evaluate(m_DocumentsList[i], m_BatchDocumentCount).Contains(document.Number))
                                    continue;
                            }
                            catch (InvalidListException) { }
                        }
                        // An empty image list selects every page. Black-and-white conversion is
                        // requested only when Utilities.ExpressVer() returns "3.1" and the
                        // connector enables it.
                        var selection = new SelectionDocument(m_PdfConverter, document, connector.ImageSelection == Selection.All ? "" : connector.ImageList,
                            connector.OfSize, connector.MinimumCm, connector.MaximumCm, connector.OfResolution, connector.Resolution, connector.Rescale, connector.Scale, connector.Quality, Utilities.ExpressVer() == "3.1" && connector.ConvertToBw, connector.FaintText, tempMultiBwFiles);
                        // A selection with no pages left after the image and size filters is not
                        // passed to the sub-connector.
                        if (0 < selection.PageCount)
                        {
                            // The level is built as a dotted path. For example, with currentLevel
                            // "2" the first connector gets "2.1"; at the top (null) it gets "1".
                            var progressLevel = currentLevel == null ? string.Empty : currentLevel + ".";
                            progressLevel = progressLevel + (i + 1);
                            Utilities.SetKey(m_ReleaseData, "CB_Progress.Level", progressLevel);
                            if (m_Settings.ProgressSettings.Enabled)
                            {
                                // The progress description is evaluated from the selection's index
                                // values, one entry per batch index field.
                                var indexFields = new List<string>();
                                for (var j = 0; j < m_Batch.IndexFieldCount; j++)
                                {
                                    indexFields.Add(selection.GetIndexDataValue(j));
                                }
                                var description = EvaluateDescriptionDocument.Instance.Evaluate(m_Exporter[i].Description, m_Batch.Name,
                                                                            m_Batch.DocumentCount,
                                                                            DateTime.Now,
                                                                            selection.Number,
                                                                            selection.PageCount,
                                                                            indexFields);
                                ExportProgress.Show(m_Settings.ProgressSettings.CmdLine(),
                                    (string)Utilities.GetProperty(m_Job, "Name") + " - " + m_Batch.Name + "\n" +
                                    progressLevel + " " + description);
                            }
                            // The release-data key still holds this connector's level during the
                            // call, so a nested connector can extend the path.
                            m_SubConnector[i].Release(selection);
                        }
                        Utilities.SetKey(m_ReleaseData, "CB_Progress.Level", currentLevel);
                    }
                }
                if (m_AtLeastOneSinglePage)
                {
                    // The single-page pass runs in two phases. It first starts a document on every
                    // matching sub-connector, then releases the pages to each one, and finally
                    // ends every started document.
                    var executed = new bool[m_Exporter.Length];
                    var handle = new object[m_Exporter.Length];
                    var exportedDocuments = new IDocument[m_Exporter.Length];
                    for (int i = 0; i < m_Exporter.Length; i++)
                    {
                        executed[i] = false;
                        handle[i] = null;
                    }
                    // This stays kFail unless all pages for all connectors were released, and the
                    // finally block hands it to every EndDocument.
                    ReleaseResult endMode = ReleaseResult.kFail;
                    try
                    {
                        for (int i = 0; i < m_Exporter.Length; i++)
                        {
                            if (ReleaseMode.kReleaseSinglePage != m_SubConnector[i].WorkingMode)
                                continue;
                            if (m_Settings.UseList && !(',' + document.GetIndexDataValue(m_Settings.ListField).Replace(" ", "").Trim(',') + ',').Contains("," + m_ExporterNumber[i] + ","))
                                continue;
                            var connector = m_Exporter[i];
                            if (m_DocumentsList == null)
                                m_DocumentsList = new string[m_Exporter.Length];
                            if (m_DocumentsList[i] == null)
                            {
                                switch (connector.DocumentSelection)
                                {
                                    case Selection.List:
                                        m_DocumentsList[i] = connector.DocumentsList;
                                        break;
                                    case Selection.Field:
                                        m_DocumentsList[i] = document.GetIndexDataValue(connector.DocumentsField);
                                        break;
                                }
                            }
                            if (m_DocumentsList[i] != null)
                            {
                                try
                                {
                                    if (!NumberList.Evaluate(m_DocumentsList[i], m_BatchDocumentCount).Contains(document.Number))
                                        continue;
                                }
                                catch (InvalidListException) { }
                            }
                            // The selection is kept per connector because the page phase and
                            // EndDocument need the same document object.
                            exportedDocuments[i] = new SelectionDocument(m_PdfConverter, document, connector.ImageSelection == Selection.All ? "" : connector.ImageList,
                                connector.OfSize, connector.MinimumCm, connector.MaximumCm, connector.OfResolution, connector.Resolution, connector.Rescale, connector.Scale, connector.Quality, Utilities.ExpressVer() == "3.1" && connector.ConvertToBw, connector.FaintText, tempMultiBwFiles);
                            if (0 < exportedDocuments[i].PageCount)
                            {
                                var progressLevel = currentLevel == null ? string.Empty : currentLevel + ".";
                                progressLevel = progressLevel + (i + 1);
                                Utilities.SetKey(m_ReleaseData, "CB_Progress.Level", progressLevel);
                                if (m_Settings.ProgressSettings.Enabled)
                                {
                                    var exportedDocument = exportedDocuments[i];
                                    var indexFields = new List<string>();
                                    for (var j = 0; j < m_Batch.IndexFieldCount; j++)
                                    {
                                        indexFields.Add(exportedDocument.GetIndexDataValue(j));
                                    }
                                    var description = EvaluateDescriptionDocument.Instance.Evaluate(m_Exporter[i].Description,
                                                                                m_Batch.Name,
                                                                                m_BatchDocumentCount,
                                                                                DateTime.Now,
                                                                                exportedDocument.Number,
                                                                                exportedDocument.PageCount,
                                                                                indexFields);
                                    ExportProgress.Show(m_Settings.ProgressSettings.CmdLine(),
                                        (string)Utilities.GetProperty(m_Job, "Name") + " - " + m_Batch.Name + "\n" +
                                        progressLevel + " " + description);
                                }
                                // executed is set only after StartDocument returns, so a
                                // sub-connector whose StartDocument threw is never given
                                // EndDocument.
                                handle[i] = m_SubConnector[i].StartDocument(exportedDocuments[i]);
                                executed[i] = true;
                            }
                        }
                        for (var i = 0; i < m_Exporter.Length; i++)
                        {
                            if (executed[i])
                            {
                                var exportedDocument = exportedDocuments[i];
                                // Page numbers are 1-based, running from 1 to PageCount.
                                for (var j = 1; j <= exportedDocument.PageCount; j++)
                                {
                                    m_SubConnector[i].Release(exportedDocument.GetPage(j));
                                }
                            }
                            Utilities.SetKey(m_ReleaseData, "CB_Progress.Level", currentLevel);
                        }
                        endMode = ReleaseResult.kSuccess;
                    }
                    finally
                    {
                        // Every started document is ended even when a page release throws, using
                        // kFail in that case; the flag is then cleared.
                        for (var i = 0; i < m_Exporter.Length; i++)
                        {
                            if (executed[i])
                            {
                                m_SubConnector[i].EndDocument(exportedDocuments[i], handle[i], endMode);
                                executed[i] = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // Sequential mode calls no sub-connector here; each matching selection is only
                // appended to the exporter's batch, and the export happens in EndRelease.
                foreach (var exporter in m_SeqExporter)
                {
                    if (exporter == null) continue;
                    if (m_Settings.UseList)
                    {
                        // exporter.Number is the connector's 1-based position in the settings, the
                        // same numbering that parallel mode keeps in m_ExporterNumber.
                        if (!(',' + document.GetIndexDataValue(m_Settings.ListField).Replace(" ", "").Trim(',') + ',').Contains("," + exporter.Number + ","))
                            continue;
                    }
                    var connector = exporter.Connector;
                    // Same lazy resolution as in parallel mode, but the cache lives on the
                    // Exporter, which is recreated in each StartRelease.
                    if (exporter.DocumentsList == null)
                    {
                        switch (connector.DocumentSelection)
                        {
                            case Selection.List:
                                exporter.DocumentsList = connector.DocumentsList;
                                break;
                            case Selection.Field:
                                exporter.DocumentsList = document.GetIndexDataValue(connector.DocumentsField);
                                break;
                        }
                    }
                    if (exporter.DocumentsList != null)
                    {
                        try
                        {
                            if (!NumberList.Evaluate(exporter.DocumentsList, m_BatchDocumentCount).Contains(document.Number))
                                continue;
                        }
                        catch (InvalidListException) { }
                    }
                    IDocument selection = new SelectionDocument(m_PdfConverter, document, connector.ImageSelection == Selection.All ? "" : connector.ImageList,
                        connector.OfSize, connector.MinimumCm, connector.MaximumCm, connector.OfResolution, connector.Resolution, connector.Rescale, connector.Scale, connector.Quality, "3.1" == Utilities.ExpressVer() && connector.ConvertToBw, connector.FaintText, tempMultiBwFiles);
                    if (0 < selection.PageCount)
                    {
                        // Only selections that still have pages are collected.
                        exporter.Batch.AppendDocument(selection);
                    }
                }
            }
        }
        public object StartDocument(IDocument doc)
        {
            // All three page-level members throw, because WorkingMode declares this connector
            // multipage.
            throw new Exception(String.Format("Multipage connector is called like a single-page one: {0}", Name));
        }
        public void Release(IPage page)
        {
            throw new Exception(String.Format("Multipage connector is called like a single-page one: {0}", Name));
        }
        public void EndDocument(IDocument doc, object handle, ReleaseResult result)
        {
            throw new Exception(String.Format("Multipage connector is called like a single-page one: {0}", Name));
        }
        /// <summary>
        /// Only parallel mode has sub-connector batches open. Each one whose StartBatch completed
        /// is ended with its own handle and the host's result. Sequential batches are ended inside
        /// ExportBatch.
        /// </summary>
        public void EndBatch(IBatch batch, object handle, ReleaseResult result)
        {
            if (m_Settings.Parallel)
            {
                for (var i = 0; i < m_Exporter.Length; i++)
                {
                    if (!m_StartBatchDone[i])
                        continue;
                    m_SubConnector[i].EndBatch(batch, m_StartBatchValue[i], result);
                    m_StartBatchDone[i] = false;
                }
            }
        }
        /// <summary>
        /// Parallel mode ends each started sub-connector release. Sequential mode exports the
        /// collected batches, but only on success. The finally block releases shared resources
        /// owned by this instance and restores the progress level.
        /// </summary>
        public void EndRelease(object handle, ReleaseResult result)
        {
            string currentLevel = null;
            try
            {
                if (m_Settings.Parallel)
                {
                    // The return still runs the finally block below, so the progress window and
                    // temp directory are handled in parallel mode too.
                    if (m_SubConnector != null)
                    {
                        for (var i = 0; i < m_Exporter.Length; i++)
                        {
                            if (!m_StartReleaseDone[i])
                                continue;
                            m_SubConnector[i].EndRelease(m_StartReleaseValue[i], result);
                            m_StartReleaseDone[i] = false;
                        }
                        return;
                    }
                }
                else if (result == ReleaseResult.kSuccess)
                {
                    // On a failed release, the batches collected in sequential mode are dropped
                    // without being exported.
                    try
                    {
                        currentLevel = Utilities.GetKey(m_ReleaseData, "CB_Progress.Level");
                        for (var i = 0; i < m_SeqExporter.Length; i++)
                        {
                            var exporter = m_SeqExporter[i];
                            // Disabled connectors and connectors that collected no documents are
                            // skipped.
                            if (exporter == null || 0 >= exporter.Batch.DocumentCount) continue;
                            // For example, the third configured connector under an enclosing level
                            // "1" shows as "1.3".
                            var progressLevel = (currentLevel == null ? string.Empty : currentLevel + ".") + (i + 1);
                            Utilities.SetKey(m_ReleaseData, "CB_Progress.Level", progressLevel);
                            if (m_Settings.ProgressSettings.Enabled)
                            {
                                var indexFields = new List<string>();
                                if (exporter.Batch.DocumentCount == 0)
                                {
                                    for (var j = 0; j < m_Batch.IndexFieldCount; j++)
                                    {
                                        indexFields.Add(string.Empty);
                                    }
                                }
                                else
                                {
                                    // The index values shown in the description come from the
                                    // first collected document.
                                    IDocument doc = new NoNullFieldDocument(exporter.Batch.GetDocument(1));
                                    for (var j = 0; j < m_Batch.IndexFieldCount; j++)
                                    {
                                        indexFields.Add(doc.GetIndexDataValue(j));
                                    }
                                }
                                // The description names the exporter's batch and passes 0 for the
                                // document number and page count, because it describes a whole
                                // batch.
                                var description = EvaluateDescriptionDocument.Instance.Evaluate(exporter.Connector.Description, exporter.Batch.Name,
                                                                            m_BatchDocumentCount,
                                                                            DateTime.Now,
                                                                            0,
                                                                            0,
                                                                            indexFields);
                                ExportProgress.Show(m_Settings.ProgressSettings.CmdLine(),
                                    (string)Utilities.GetProperty(m_Job, "Name") + " - " + exporter.Batch.Name + "\n" +
                                    progressLevel + " " + description);
                            }
                            ExportBatch(exporter);
                        }
                    }
                    catch (Exception)
                    {
                        // The result is switched to kFail before rethrowing, so the finally block
                        // leaves the progress window open.
                        result = ReleaseResult.kFail;
                        throw;
                    }
                }
            }
            finally
            {
                // Only the instance that opened progress closes the window, and only after
                // success.
                if (m_TopMostProgress && result == ReleaseResult.kSuccess)
                    ExportProgress.Close();
                // Only the outermost instance closes the temp directory opened in StartRelease.
                if (m_TopMostMulti)
                    TempDirectory.Close();
                // currentLevel is set only on the sequential success path, so the key is restored
                // only there.
                if (currentLevel != null)
                    Utilities.SetKey(m_ReleaseData, "CB_Progress.Level", currentLevel);
            }
        }
        public void Setup(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication licenseData)
        {
            // Setup is handed over entirely to the settings object, which receives this connector
            // and its StringId.
            m_Settings.Setup(this, StringId, exporters, job, releaseData, licenseData);
        }
        /// <summary>
        /// Records the job and the license for later use. In parallel mode it also builds the
        /// enabled-connector arrays and creates and customizes one sub-connector per enabled
        /// connector.
        /// </summary>
        public void CustomizeSettings(IList<IExporter> exporters, IJob job, IApplication licenseData)
        {
            m_Job = job;
            m_LicenseData = licenseData;
            if (m_Settings.Parallel)
            {
                // Two passes over the settings: the first counts the enabled connectors to size
                // the arrays, and the second fills them along with their 1-based positions.
                var enabled = 0;
                foreach (var connector in m_Settings.Connector)
                {
                    if (connector.Enabled)
                        enabled++;
                }
                m_ExporterNumber = new int[enabled];
                m_Exporter = new KonnectorSettings[enabled];
                // Clearing the cache makes document lists resolve again for the new configuration.
                m_DocumentsList = null;
                enabled = 0;
                var number = 0;
                foreach (var connector in m_Settings.Connector)
                {
                    number++;
                    if (!connector.Enabled)
                        continue;
                    m_ExporterNumber[enabled] = number;
                    m_Exporter[enabled] = connector;
                    enabled++;
                }
                m_SubConnector = new IReleaseScript2[m_Exporter.Length];
                m_Exporters = new IList<IExporter>[m_Exporter.Length];
                for (var i = 0; i < m_Exporter.Length; i++)
                {
                    m_SubConnector[i] = null;
                }
                for (var i = 0; i < m_Exporter.Length; i++)
                {
                    // Each sub-connector and its exporter list are rebuilt from the stored GUID
                    // and settings, then customized with the same job and license.
                    m_SubConnector[i] = Utilities.DeserializeConnector(m_Exporter[i].Connector.Guid, m_Exporter[i].Connector.ConnectorSettings);
                    m_Exporters[i] = Utilities.DeserializeExporters(m_Exporter[i].Connector.ExporterSettings);
                    m_SubConnector[i].CustomizeSettings(m_Exporters[i], job, licenseData);
                }
            }
        }
        /// <summary>
        /// Claims the ownership markers, prepares the mode-specific state, checks activation, opens
        /// the temp directory, starts the sub-connector releases in parallel mode, and finds the
        /// page converter.
        /// </summary>
        public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData, IApplication licenseData)
        {
            m_ReleaseData = releaseData;
            m_LicenseData = licenseData;
            // The first instance in a nested chain sees no key and sets it to an empty string;
            // nested instances find it non-null.
            m_TopMostMulti = Utilities.GetKey(m_ReleaseData, StringId + ".TopMost") == null;
            if (m_TopMostMulti)
                Utilities.SetKey(m_ReleaseData, StringId + ".TopMost", "");
            // The owner closes any open progress window and publishes its progress settings.
            // Nested instances adopt those published settings instead of their own.
            m_TopMostProgress = Utilities.GetKey(m_ReleaseData, "CB_Progress") == null;
            if (m_TopMostProgress)
            {
                ExportProgress.Close();
                Utilities.SetKey(m_ReleaseData, "CB_Progress", "");
                Utilities.SetKey(m_ReleaseData, "CB_Progress.Settings", m_Settings.ProgressSettings.ToString());
            }
            else
            {
                m_Settings.ProgressSettings.Settings = Utilities.GetKey(m_ReleaseData, "CB_Progress.Settings");
            }
            if (m_Settings.Parallel)
            {
                // Reset for this release so that EndRelease ends only what this release started.
                m_StartReleaseDone = new bool[m_Exporter.Length];
                m_StartReleaseValue = new object[m_Exporter.Length];
                for (var i = 0; i < m_Exporter.Length; i++)
                {
                    m_StartReleaseDone[i] = false;
                    m_StartReleaseValue[i] = null;
                }
                m_AtLeastOneSinglePage = false;
                m_AtLeastOneMultiPage = false;
                // Both flags are derived from the sub-connectors' declared modes and decide which
                // passes Release runs.
                foreach (var connector in m_SubConnector)
                {
                    if (ReleaseMode.kReleaseSinglePage == connector.WorkingMode)
                    {
                        m_AtLeastOneSinglePage = true;
                    }
                    if (connector.WorkingMode == ReleaseMode.kReleaseMultiPage)
                    {
                        m_AtLeastOneMultiPage = true;
                    }
                }
                for (var i = 0; i < m_Exporter.Length; i++)
                {
                    if (!m_Exporter[i].ConvertToBw) continue;
                    // For example, FaintText 4 sets index 1 in a three-element array.
                    m_FaintText[m_Exporter[i].FaintText % m_FaintText.Length] = true;
                }
            }
            else
            {
                m_IndexFields = indexFields;
                // One slot per configured connector, numbered i + 1. The faint-text flags are
                // reallocated first, so flags from an earlier release are cleared.
                m_SeqExporter = new Exporter[m_Settings.Connector.Length];
                m_FaintText = new bool[3];
                for (var i = 0; i < m_Settings.Connector.Length; i++)
                {
                    var connector = m_Settings.Connector[i];
                    if (!connector.Enabled) continue;
                    m_SeqExporter[i] = new Exporter(i + 1, connector);
                    if (!connector.ConvertToBw)
                        continue;
                    m_FaintText[connector.FaintText % m_FaintText.Length] = true;
                }
            }
            // Activation is established before the sub-connector releases start, and StartBatch
            // later relies on m_Activated.
            ExportConnectorSettings.CreateInstance(StringId, licenseData.SerialNumber, Utilities.LicenseLevel(licenseData));
            m_Activated = ExportConnectorSettings.Instance.CheckActivated();
            TempDirectory.Open(StringId, 769999999);
            if (m_Settings.Parallel)
            {
                // Each done flag is set right after its StartRelease returns, so a failure
                // part-way leaves only the earlier sub-connectors marked for EndRelease.
                for (var i = 0; i < m_Exporter.Length; i++)
                {
                    m_StartReleaseValue[i] = m_SubConnector[i].StartRelease(m_Exporters[i], indexFields, releaseData, licenseData);
                    m_StartReleaseDone[i] = true;
                }
            }
            // The page converter is looked up among the host's exporters by a fixed GUID;
            // StartRelease fails if it is not found.
            m_PdfConverter = new PdfPageConverter(PageConverter(exporters,
                new Guid("{b8ed3080-72c5-4f2b-976d-3629dd70cd48}")));
            return null;
        }
        /// <summary>
        /// Returns the first exporter whose Id equals converterId and which implements
        /// IPageOutputConverter; otherwise it throws "Image converter not found."
        /// </summary>
        private static IPageOutputConverter PageConverter(IEnumerable<IExporter> exporters, Guid converterId)
        {
            foreach (var exporter in exporters)
                if (exporter.Id.Equals(converterId) && exporter is IPageOutputConverter)
#pragma warning disable S3267 // Loops should be simplified with "LINQ" expressions
                    return exporter as IPageOutputConverter;
#pragma warning restore S3267 // Loops should be simplified with "LINQ" expressions
            throw new Exception("Image converter not found.");
        }
        public void Setup(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData)
        {
            // Both overloads that take no license data throw on any call; only the overloads that
            // take IApplication do any work.
            throw new Exception("The method or operation is not implemented.");
        }
        public object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Takes a sequential exporter's collected documents through one complete sub-connector
        /// release for each output batch, ending everything it started with kFail if any step
        /// throws.
        /// </summary>
        private void ExportBatch(Exporter exporter)
        {
            var batches = new List<Batch>();
            // With splitting on, documents are grouped by the value of SplitBatchField, in order
            // of first appearance. For example, values A, B, A on documents 1 to 3 give batch "A"
            // with documents 1 and 3 and batch "B" with document 2.
            if (!exporter.Connector.SplitBatch)
            {
                batches.Add(exporter.Batch);
            }
            else
            {
                var indexFieldName = exporter.Connector.SplitBatchField;
                var batch = exporter.Batch;
                for (var i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; i++)
                {
                    var document = batch.GetDocument(i);
                    var fieldValue = document.GetIndexDataValue(indexFieldName);
                    Batch splitBatch = null;
                    foreach (var branch in batches)
                    {
                        // Groups are matched by comparing the field value with each existing
                        // batch's Name.
                        if (fieldValue != branch.Name) continue;
                        splitBatch = branch;
                        break;
                    }
                    if (splitBatch == null)
                    {
                        splitBatch = new Batch(exporter.Batch, fieldValue);
                        batches.Add(splitBatch);
                    }
                    splitBatch.AppendDocument(document);
                }
            }
            // The exporter list is deserialized once and shared, but each output batch gets a
            // newly deserialized sub-connector.
            var connector = exporter.Connector.Connector;
            IReleaseScript2 subconnector = null;
            object releaseHandle = null;
            var inRelease = false;
            object batchHandle = null;
            var inBatch = false;
            IBatch currentBatch = null;
            try
            {
                var exporters = Utilities.DeserializeExporters(connector.ExporterSettings);
                foreach (var batch in batches)
                {
                    currentBatch = batch;
                    subconnector = Utilities.DeserializeConnector(connector.Guid, connector.ConnectorSettings);
                    subconnector.CustomizeSettings(exporters, m_Job, m_LicenseData);
                    releaseHandle = subconnector.StartRelease(exporters, m_IndexFields, m_ReleaseData, m_LicenseData);
                    // Each flag is set only after its Start call returns, so the finally block
                    // ends only what actually started.
                    inRelease = true;
                    batchHandle = subconnector.StartBatch(batch);
                    inBatch = true;
                    for (var i = batch.FirstDocumentNumber; i <= batch.LastDocumentNumber; i++)
                    {
                        var doc = batch.GetDocument(i);
                        // A single-page sub-connector gets StartDocument, each page, then
                        // EndDocument, with kSuccess only if every page was released.
                        if (subconnector.WorkingMode != ReleaseMode.kReleaseMultiPage)
                        {
                            ReleaseResult result = ReleaseResult.kFail;
                            object handle = subconnector.StartDocument(doc);
                            try
                            {
                                for (var j = 1; j <= doc.PageCount; j++)
                                {
                                    subconnector.Release(doc.GetPage(j));
                                }
                                result = ReleaseResult.kSuccess;
                            }
                            finally
                            {
                                subconnector.EndDocument(doc, handle, result);
                            }
                        }
                        else
                        {
                            subconnector.Release(doc);
                        }
                    }
                    // Each flag is cleared before its End call, so an End call that throws is not
                    // repeated by the finally block.
                    inBatch = false;
                    subconnector.EndBatch(batch, batchHandle, ReleaseResult.kSuccess);
                    inRelease = false;
                    subconnector.EndRelease(releaseHandle, ReleaseResult.kSuccess);
                }
            }
            finally
            {
                // On failure, the current batch is ended with kFail, and the release is ended with
                // kFail even if that EndBatch throws. Split batches that already finished keep
                // their successful endings.
                if (inRelease)
                {
                    try
                    {
                        if (inBatch)
                        {
                            subconnector.EndBatch(currentBatch, batchHandle, ReleaseResult.kFail);
                        }
                    }
                    finally
                    {
                        subconnector.EndRelease(releaseHandle, ReleaseResult.kFail);
                    }
                }
            }
        }
        #endregion

        //product infos
        public IDictionary<string, string[]> ProductInfos(IDictionary<string, string[]> parameters)
        {
            // Builds a fixed dictionary: the identity entry holds the Id, Name, StringId and
            // assembly version, and the other entries list binary file names. The parameters
            // argument is not read.
            IDictionary<string, string[]> result = new Dictionary<string, string[]>();
            result.Add("GALRANIA.Id", new[] { "0", Id.ToString(), Name, StringId, Assembly.GetAssembly(GetType()).GetName().Version.ToString(), "Kofax Express,Export Connectors", "Kofax Express,3.3" });
            result.Add("GALRANIA.Exp.Bin", new[] { "CB_Multi_Ex_3.3.exe", "CB_Multi_Lib_3.3.dll" });
            result.Add("GALRANIA.Exp.Bin.DelIfLast", new[] { "CB_ProductInfo.dll", "CB_Progress_3.3.exe" });
            return result;
        }
    }

    #region exporter classes

    /// <summary>
    /// Sequential-mode record for one enabled connector: its 1-based number, its settings, and the
    /// batch of documents collected for it during the current host batch.
    /// </summary>
    internal class Exporter
    {
        private readonly int m_Number;
        private Batch m_Batch;
        private readonly KonnectorSettings m_Connector;
        /// <summary>
        /// Cached document-number list, resolved on the first document that reaches this exporter
        /// in Release.
        /// </summary>
        internal string DocumentsList = null;

        internal int Number
        {
            get
            {
                return m_Number;
            }
        }

        internal Batch Batch
        {
            get
            {
                return m_Batch;
            }
        }

        internal KonnectorSettings Connector
        {
            get
            {
                return m_Connector;
            }
        }

        internal Exporter(int number, KonnectorSettings connector)
        {
            m_Number = number;
            m_Batch = null;
            m_Connector = connector;
            DocumentsList = null;
        }

        /// <summary>
        /// Replaces the collected batch, so documents gathered for the previous host batch are no
        /// longer reachable from this exporter.
        /// </summary>
        internal void NewBatch(IBatch batch)
        {
            m_Batch = new Batch(batch);
        }
    }

    #endregion
}
