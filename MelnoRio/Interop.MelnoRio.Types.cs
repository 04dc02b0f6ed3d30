// Interop declarations that the classes and interfaces of this library name and that were missing
// from it: the coclass interfaces, the class interfaces, the base interfaces and the enums. Only the
// members that the classes implement explicitly are declared; a Guid is given where the files give
// the interface's identifier, and [CoClass] only where the class exists.
namespace MelnoRio
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    /// <summary>
    /// Variables is returned as an interface pointer typed as RensaTo.Dictionary, the COM-imported
    /// interface in the RensaTo namespace.
    /// </summary>
    public interface IBaseRoot
    {
        RensaTo.Dictionary Variables { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public interface IFirm_2010
    {
    }

    /// <summary>
    /// Has no members: default(FirmStateEnum) is 0 with no name, and a value such as
    /// (FirmStateEnum)3 prints as 3.
    /// </summary>
    public enum FirmStateEnum
    {
    }

    /// <summary>
    /// Empty like FirmStateEnum, so every value prints as its number.
    /// </summary>
    public enum SessionType
    {
    }

    public interface IAdoSession
    {
    }

    public interface IInitializeSession
    {
    }

    public interface IInitializeRS
    {
    }

    public interface IInitializeLogin
    {
    }

    /// <summary>
    /// A plain interface with no ComImport and no DispIds. LinkCollectionClass implements it
    /// explicitly, so a call through an ICollection reference reaches those explicit members.
    /// </summary>
    public interface ICollection
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        System.Collections.IEnumerator GetEnumerator();
        object this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        int Count { get; }
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddNew([In, Optional, MarshalAs(UnmanagedType.Struct)] object vClone);
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        void Resync([In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);
        ISession Session { [return: MarshalAs(UnmanagedType.Interface)] get; }
        void RemoveObjectsFromSession();
        void RemoveObjectFromSession([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);
    }

    /// <summary>
    /// Has every ICollection member plus DeleteSoft and Reload, but does not derive from
    /// ICollection. Code written against ICollection therefore does not accept an IAdoCollection
    /// without a cast. IServerCollection derives from this interface.
    /// </summary>
    public interface IAdoCollection
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        System.Collections.IEnumerator GetEnumerator();
        object this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        int Count { get; }
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddNew([In, Optional, MarshalAs(UnmanagedType.Struct)] object vClone);
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        void Resync([In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);
        ISession Session { [return: MarshalAs(UnmanagedType.Interface)] get; }
        void RemoveObjectsFromSession();
        void RemoveObjectFromSession([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);
        void DeleteSoft([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        void Reload();
    }

    public interface ILinkCollection
    {
    }

    /// <summary>
    /// ComImport with a Guid but no CoClass, so it cannot be created with new. An Application must
    /// be obtained from an existing object.
    /// </summary>
    [ComImport, Guid("31B87CF8-92E3-4912-9472-2AB270A56CC6")]
    public interface Application : IApplication
    {
    }

    /// <summary>
    /// CoClass names AdoSessionClass as the class behind this interface.
    /// </summary>
    [CoClass(typeof(AdoSessionClass))]
    public interface AdoSession : IAdoSession
    {
    }

    /// <summary>
    /// Ties LinkCollection to LinkCollectionClass, which lists LinkCollection among its own
    /// interfaces.
    /// </summary>
    [CoClass(typeof(LinkCollectionClass))]
    public interface LinkCollection : ILinkCollection
    {
    }

    /// <summary>
    /// With ComImport and CoClass together, new MonthYearExt() compiles to creating a
    /// MonthYearExtClass and casting it. The interfaces below follow the same pattern.
    /// </summary>
    [ComImport, Guid("9BE1537F-39D6-4D61-9129-8236C3E54EA2"), CoClass(typeof(MonthYearExtClass))]
    public interface MonthYearExt : IMonthYearExt
    {
    }

    [ComImport, Guid("FF3A4D70-9CD2-4D44-9A9F-6D4E8025450B"), CoClass(typeof(ParametryAutoWykonFunDodClass))]
    public interface ParametryAutoWykonFunDod : IParametryAutoWykonFunDod
    {
    }

    [ComImport, Guid("A5809F3B-F2B9-4F6D-B66E-A5A7377B3CB4"), CoClass(typeof(ParametryOperatoraClass))]
    public interface ParametryOperatora : IParametryOperatora
    {
    }

    [ComImport, Guid("989C2EFE-D47F-4FC1-9496-B55E8EBA3518"), CoClass(typeof(PeriodExtClass))]
    public interface PeriodExt : IPeriodExt
    {
    }

    [ComImport, Guid("98D8A669-9D9A-4582-86D2-2148F075AA78"), CoClass(typeof(PrintToolClass))]
    public interface PrintTool : IPrintTool
    {
    }

    [ComImport, Guid("25EA395D-34DB-4B1F-A68B-BA11047BCCA9"), CoClass(typeof(ScriptRunnerClass))]
    public interface ScriptRunner : IScriptRunner
    {
    }

    [ComImport, Guid("D5692C4B-B22F-4F19-801E-300F934755C4"), CoClass(typeof(ScriptControlWrapperClass))]
    public interface ScriptControlWrapper : IScriptControlWrapper
    {
    }
}
