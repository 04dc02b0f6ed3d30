// Interop declarations that the classes of this library name and that were missing from it: the
// coclass interfaces, the class interfaces, the OLE interfaces the classes implement, and the enums
// and unions that the structures use. Only the members that the classes implement explicitly are
// declared; a Guid is given where the files give the interface's identifier.
namespace RensaTo
{
    using System;
    using System.Runtime.InteropServices;

    public interface IProvideClassInfo
    {
    }

    public interface IProvideClassInfo2 : IProvideClassInfo
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
    }

    public interface ISupportErrorInfo
    {
    }

    public interface IPeriods
    {
    }

    public interface IRecordsetState
    {
    }

    public interface ITrace
    {
    }

    [ComImport()]
    [Guid("CD0F088D-91BE-435F-8156-6A2178817629")]
    public interface Dictionary : IDictionary
    {
    }

    [ComImport()]
    [Guid("8F63F907-9ADC-411D-9750-D9AE8D0C6025")]
    [CoClass(typeof(LibraryClass))]
    public interface Library : ILibrary
    {
    }

    [ComImport()]
    [Guid("E4EB0367-7FCB-4B70-B8A6-61B52DD6EA3E")]
    [CoClass(typeof(MatrixClass))]
    public interface Matrix : IMatrix
    {
    }

    [ComImport()]
    [Guid("F7D5D6AB-1729-4CCC-9DA2-48B884789ABF")]
    [CoClass(typeof(MonthYearClass))]
    public interface MonthYear : IMonthYear
    {
    }

    [ComImport()]
    [Guid("B80EFC6F-9E79-42B4-B9F7-98B7F8EC678F")]
    [CoClass(typeof(PerformanceLogClass))]
    public interface PerformanceLog : IPerformanceLog
    {
    }

    [ComImport()]
    [Guid("9A2FDD7E-010C-4AF3-9449-3D0071F19AE7")]
    [CoClass(typeof(PeriodClass))]
    public interface Period : IPeriodObj
    {
    }

    [CoClass(typeof(PeriodsClass))]
    public interface Periods : IPeriods
    {
    }

    [CoClass(typeof(ProgressAdapterClass))]
    public interface ProgressAdapter : IProvideClassInfo
    {
    }

    [CoClass(typeof(RecordsetStateClass))]
    public interface RecordsetState : IRecordsetState
    {
    }

    [CoClass(typeof(TraceClass))]
    public interface Trace : ITrace
    {
    }

    /// <summary>
    /// The source interface _IProgressEvents seen as .NET events; no class here raises them.
    /// </summary>
    [ComVisible(false)]
    public interface _IProgressEvents_Event
    {
    }

    public enum InsectActionFlagEnum
    {
    }

    public enum tagTYPEKIND
    {
        TKIND_ENUM = 0,
        TKIND_RECORD = 1,
        TKIND_MODULE = 2,
        TKIND_INTERFACE = 3,
        TKIND_DISPATCH = 4,
        TKIND_COCLASS = 5,
        TKIND_ALIAS = 6,
        TKIND_UNION = 7,
        TKIND_MAX = 8,
    }

    [StructLayout(LayoutKind.Explicit, Pack=4)]
    public struct __MIDL_IOleAutomationTypes_0005
    {
        [FieldOffset(0)]
        public IntPtr lptdesc;
        [FieldOffset(0)]
        public IntPtr lpadesc;
        [FieldOffset(0)]
        public uint hreftype;
    }
}
