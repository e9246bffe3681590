// Stand-in for the host's API assembly (Kofax.Eclipse.Base): the interfaces and enums that the
// export connectors use, with the members that they call. The host program is not to be had here.
using System;
using System.Collections.Generic;
using System.IO;

namespace Kofax.Eclipse.Base
{
    public enum ReleaseMode { kReleaseSinglePage, kReleaseMultiPage }

    public enum ReleaseResult { kSuccess, kFail }

    public interface IIndexField
    {
        string Label { get; }
    }

    /// <summary>The job's Name is read by reflection, so it is not part of the interface.</summary>
    public interface IJob
    {
        IIndexField[] IndexFields { get; }
    }

    public interface IApplication
    {
        string SerialNumber { get; }
    }

    public interface IPage
    {
        int Number { get; }
        int SheetNumber { get; }
        DateTime CreationDateTime { get; }
        string OutputFileName { get; }
    }

    public interface IPageEx : IPage
    {
        IDictionary<string, string> Properties { get; }
    }

    public interface IDocument
    {
        int Number { get; }
        DateTime CreationDateTime { get; }
        int IndexDataCount { get; }
        Guid GetIndexDataId(int position);
        string GetIndexDataLabel(int position);
        string GetIndexDataValue(int position);
        string GetIndexDataValue(string label);
        int PageCount { get; }
        IPage GetPage(int pageNumber);
    }

    public interface IBatch
    {
        string Name { get; }
        int DocumentCount { get; }
        int IndexFieldCount { get; }
        int FirstDocumentNumber { get; }
        int LastDocumentNumber { get; }
        IDocument GetDocument(int documentNumber);
    }

    public interface IExporter
    {
        Guid Id { get; }
        void SerializeSettings(Stream output);
        void DeserializeSettings(Stream input);
    }

    public interface IPageOutputConverter : IExporter
    {
        void Convert(IPage page, string fileName);
    }

    public interface IReleaseScript
    {
        Guid Id { get; }
        string Name { get; }
        string Description { get; }
        ReleaseMode WorkingMode { get; }
        bool IsSupported(ReleaseMode mode);
        void DeserializeSettings(Stream input);
        void SerializeSettings(Stream output);
        void Setup(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData);
        object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData);
        object StartBatch(IBatch batch);
        void Release(IDocument document);
        object StartDocument(IDocument document);
        void Release(IPage page);
        void EndDocument(IDocument document, object handle, ReleaseResult result);
        void EndBatch(IBatch batch, object handle, ReleaseResult result);
        void EndRelease(object handle, ReleaseResult result);
    }

    public interface IReleaseScript2 : IReleaseScript
    {
        void Setup(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication application);
        void CustomizeSettings(IList<IExporter> exporters, IJob job, IApplication application);
        object StartRelease(IList<IExporter> exporters, IIndexField[] indexFields, IDictionary<string, string> releaseData, IApplication application);
    }
}
