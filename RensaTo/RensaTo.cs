/*
 * Declares the managed view of a COM type library, in four parts: four creatable coclasses, the
 * dispatch event interfaces they raise, delegates for those events, and the OLE Automation
 * type-description structs and enums. Every coclass method is an extern InternalCall stub. The
 * runtime's COM interop layer forwards each call to the underlying COM object, so no logic runs in
 * managed code. The attributes are the contract: Guid picks the COM class, DispId picks the member
 * and MarshalAs picks the wire format, and changing any of them changes what is called or how data
 * crosses. Each event interface has a ComVisible(false) delegate per member, so .NET code can
 * subscribe to COM events.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
    /// <summary>
    /// Coclass for a collection of periods. `new PeriodsClass()` creates the COM object registered
    /// under this Guid, and the IEnumerable base lets foreach walk it through GetEnumerator.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9AF2D39A-FFE9-4A6D-91C1-670EE9139A7D")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PeriodsClass : IPeriods, Periods, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard member COM clients call to enumerate a
        /// collection. The custom marshaler wraps the returned IEnumVARIANT as a .NET IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Period NewPeriod();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Periods Copy();
        /// <summary>
        /// Add, AddBreak, Remove, Delete, Union, Intersection and Exclude all return a Periods, so
        /// calls can be chained. Whether the result is this same object or a new one is decided by
        /// the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Periods Add([MarshalAs(UnmanagedType.Interface), In] IPeriod pPer);
        /// <summary>
        /// The DateTime crosses to COM as an OLE Automation DATE value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Periods AddBreak([In] DateTime _date);
        /// <summary>
        /// iIndex is a 64-bit long on the managed side. How indices are numbered, and what happens
        /// when one is out of range, is up to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Periods Remove([In] long iIndex);
        /// <summary>
        /// The argument is marshaled as IDispatch, so it must be a COM object or a COM-visible
        /// managed object. The same holds for Union, Intersection and Exclude.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Periods Delete([MarshalAs(UnmanagedType.IDispatch), In] object pDisp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Periods Union([MarshalAs(UnmanagedType.IDispatch), In] object pDisp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Periods Intersection([MarshalAs(UnmanagedType.IDispatch), In] object pDisp);
        /// <summary>
        /// Returns an int rather than a bool, and each value's meaning comes from the COM object.
        /// Without PreserveSig, a failing HRESULT arrives as a COMException, not as a return value.
        /// ContainDate works the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern int Contain([MarshalAs(UnmanagedType.Interface), In] IPeriod pPer);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Periods Exclude([MarshalAs(UnmanagedType.IDispatch), In] object pDisp);
        /// <summary>
        /// C# overload rules make a plain `p.ToString()` call pick object.ToString, because that
        /// overload needs no default argument filled in. To reach this COM method, pass a format
        /// string explicitly, even `ToString("")`.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToString([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string _bstrFormat);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Periods BreakByMonths();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int ContainDate([In] DateTime date);
        /// <summary>
        /// IProvideClassInfo: yields the ITypeInfo of this coclass, which the custom marshaler
        /// converts into a System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
             out Type ppTI);
        /// <summary>
        /// Explicit implementation of the same method as declared on IProvideClassInfo2, so a call
        /// through either interface reaches the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
             out Type ppTI);
        /// <summary>
        /// IProvideClassInfo2: dwGuidKind selects which GUID comes back. The standard kind
        /// GUIDKIND_DEFAULT_SOURCE_DISP_IID (1) yields the default outgoing event interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// ISupportErrorInfo: riid names the interface being asked about. The answer is carried
        /// only by the HRESULT, so a failure code is thrown as COMException and a success code
        /// returns normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }

    /// <summary>
    /// Coclass that exposes events. ComSourceInterfaces names _IProgressEvents as its outgoing
    /// interface, and _IProgressEvents_Event is the managed event view that handlers built from the
    /// _IProgressEvents_* delegates attach to.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("55C111D9-787D-44F0-8CF3-504DF89C9D13")]
    [ComSourceInterfaces(typeof(_IProgressEvents))]
    public class ProgressAdapterClass : IProvideClassInfo, ProgressAdapter, _IProgressEvents_Event, IProvideClassInfo2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
             out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
             out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
    }

    /// <summary>
    /// Numbered from 1, so a field of this type left at its default of 0 matches no member. The COM
    /// side sends these as plain integers in SendMessage and SendMessageId, so the numbers must not
    /// change.
    /// </summary>
    public enum ProgressMessageFlagsEnum
    {
        pmfGroup = 1,
        pmfInformation = 2,
        pmfWarning = 3,
        pmfError = 4,
        pmfProgress = 5
    }

    /// <summary>
    /// Coclass working on ADO recordsets: Store and Restore each receive an ADODB.Recordset as an
    /// interface pointer, so the ADO COM object itself is handed over.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("120E5763-D862-4624-87B6-9C715C73EF0E")]
    public class RecordsetStateClass : IRecordsetState, RecordsetState, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Store([MarshalAs(UnmanagedType.Interface), In] ADODB.Recordset rs);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Restore([MarshalAs(UnmanagedType.Interface), In] ADODB.Recordset rs);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
             out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
             out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }

    /// <summary>
    /// Coclass for trace output. DispIds 1, 2, 3, 4 and 7 bind Open, OpenFromKonfig, Write, Clear
    /// and Save, and any order these calls need is enforced inside the COM object, not here.
    /// </summary>
    [ComImport]
    [Guid("258E8C77-1031-4C85-A697-FB07FE010A40")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TraceClass : ITrace, Trace, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Open([MarshalAs(UnmanagedType.BStr), In] string sFName);
        /// <summary>
        /// Both arguments are BSTRs, and a null managed string is sent as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void OpenFromKonfig([MarshalAs(UnmanagedType.BStr), In] string sKeyName, [MarshalAs(UnmanagedType.BStr), In] string sFName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Write([MarshalAs(UnmanagedType.BStr), In] string sLine);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
             out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
             out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }

    /// <summary>
    /// Dispatch-only outgoing interface: the source calls it through IDispatch.Invoke, so DispId
    /// 0x37, not the method name, is what binds a call to SelectField.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("CE09EB87-34B3-47E8-BADA-E6A5F5B96C43")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IDisplayEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x37)]
        void SelectField([MarshalAs(UnmanagedType.BStr)] string _FieldName);
    }

    /// <summary>
    /// Handler type for SelectField. ComVisible(false) keeps it out of anything exported to COM,
    /// since only managed subscribers use it.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDisplayEvents_SelectFieldEventHandler([MarshalAs(UnmanagedType.BStr)] string _FieldName);

    [ComImport]
    [Guid("FED129BF-4DA8-4B2D-9532-A7B137E43F87")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IInsectEvents
    {
        /// <summary>
        /// Bound by DispId 0x671; a handler receives the action flag and a BSTR message.
        /// </summary>
        [DispId(0x671)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendAction(InsectActionFlagEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);
    }

    [ComVisible(false)]
    public delegate void _IInsectEvents_SendActionEventHandler(InsectActionFlagEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);

    /// <summary>
    /// Outgoing progress interface named by ProgressAdapterClass. Each Id variant carries an int
    /// MsgId plus a param string where its plain counterpart carries a single string.
    /// </summary>
    [ComImport]
    [Guid("ADAD6691-4935-418F-B535-CD5EC669186B")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IProgressEvents
    {
        [DispId(0xB0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WillAction([MarshalAs(UnmanagedType.BStr)] string wsActionName);
        [DispId(0xB1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActionCompleted([MarshalAs(UnmanagedType.BStr)] string wsActionName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xB2)]
        void ActionFailed([MarshalAs(UnmanagedType.BStr)] string sWhyFailed);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x47F)]
        void SendMessage(ProgressMessageFlagsEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x480)]
        void WillActionId(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
        [DispId(0x481)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActionCompletedId(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x482)]
        void ActionFailedId(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
        [DispId(0x483)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendMessageId(ProgressMessageFlagsEnum eAction, int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
        /// <summary>
        /// The only event member with a return value. PreserveSig means the int a handler returns
        /// is the value the COM source receives, not an HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x3A)]
        int Progress(int iPercentage);
        /// <summary>
        /// DispId 0x99E; carries an int option and a BSTR value.
        /// </summary>
        [DispId(0x99E)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetOption(int _lOption, [MarshalAs(UnmanagedType.BStr)] string _sValue);
    }

    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionCompletedEventHandler([MarshalAs(UnmanagedType.BStr)] string wsActionName);

    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionCompletedIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);

    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionFailedEventHandler([MarshalAs(UnmanagedType.BStr)] string sWhyFailed);

    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionFailedIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);

    /// <summary>
    /// Returns int to match Progress; the value goes back to the COM caller that raised the event.
    /// </summary>
    [ComVisible(false)]
    public delegate int _IProgressEvents_ProgressEventHandler(int iPercentage);

    [ComVisible(false)]
    public delegate void _IProgressEvents_SendMessageEventHandler(ProgressMessageFlagsEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);

    [ComVisible(false)]
    public delegate void _IProgressEvents_SendMessageIdEventHandler(ProgressMessageFlagsEnum eAction, int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);

    [ComVisible(false)]
    public delegate void _IProgressEvents_SetOptionEventHandler(int _lOption, [MarshalAs(UnmanagedType.BStr)] string _sValue);

    [ComVisible(false)]
    public delegate void _IProgressEvents_WillActionEventHandler([MarshalAs(UnmanagedType.BStr)] string wsActionName);

    [ComVisible(false)]
    public delegate void _IProgressEvents_WillActionIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);

    /// <summary>
    /// OLE ARRAYDESC for a C-style array type. tdescElem is the element type, and rgbounds points
    /// to cDims tagSAFEARRAYBOUND entries in unmanaged memory. Read them with
    /// Marshal.PtrToStructure at successive offsets; for example, cDims 2 means two bounds.
    /// ComConversionLoss marks that this variable-length array could only be kept as an IntPtr.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), ComConversionLoss]
    public struct tagARRAYDESC
    {
        public tagTYPEDESC tdescElem;
        public ushort cDims;
        [ComConversionLoss]
        public IntPtr rgbounds;
    }

    /// <summary>
    /// The values run 0, 1, 2, then CC_PASCAL resets to 2 and counting continues from there:
    /// CC_MACPASCAL 3, CC_STDCALL 4, up to CC_MAX 9. CC_MSCPASCAL and CC_PASCAL therefore share a
    /// value, so a switch cannot use both as separate case labels.
    /// </summary>
    public enum tagCALLCONV
    {
        CC_FASTCALL,
        CC_CDECL,
        CC_MSCPASCAL,
        CC_PASCAL = 2,
        CC_MACPASCAL,
        CC_STDCALL,
        CC_FPFASTCALL,
        CC_SYSCALL,
        CC_MPWCDECL,
        CC_MPWPASCAL,
        CC_MAX
    }

    /// <summary>
    /// Kind returned by ITypeComp.Bind; it says which member of the bind result is valid, with
    /// DESCKIND_NONE meaning no match.
    /// </summary>
    public enum tagDESCKIND
    {
        DESCKIND_NONE,
        DESCKIND_FUNCDESC,
        DESCKIND_VARDESC,
        DESCKIND_TYPECOMP,
        DESCKIND_IMPLICITAPPOBJ,
        DESCKIND_MAX
    }

    /// <summary>
    /// Pairs a type with parameter information; used for each parameter and for a function's return
    /// type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagELEMDESC
    {
        public tagTYPEDESC tdesc;
        public tagPARAMDESC paramdesc;
    }

    /// <summary>
    /// OLE FUNCDESC from ITypeInfo.GetFuncDesc. lprgelemdescParam points to cParams tagELEMDESC
    /// entries, and lprgscode points to cScodes SCODE values. Both are raw pointers that must be
    /// read by hand.
    /// </summary>
    [ComConversionLoss, StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagFUNCDESC
    {
        public int memid;
        [ComConversionLoss]
        public IntPtr lprgscode;
        [ComConversionLoss]
        public IntPtr lprgelemdescParam;
        public tagFUNCKIND funckind;
        public tagINVOKEKIND invkind;
        public tagCALLCONV callconv;
        /// <summary>
        /// cParamsOpt counts optional parameters. A value of -1 means the last parameter collects a
        /// variable argument list.
        /// </summary>
        public short cParams;
        public short cParamsOpt;
        /// <summary>
        /// Byte offset of this function in the virtual table, meaningful for FUNC_VIRTUAL and
        /// FUNC_PUREVIRTUAL.
        /// </summary>
        public short oVft;
        public short cScodes;
        public tagELEMDESC elemdescFunc;
        public ushort wFuncFlags;
    }

    public enum tagFUNCKIND
    {
        FUNC_VIRTUAL,
        FUNC_PUREVIRTUAL,
        FUNC_NONVIRTUAL,
        FUNC_STATIC,
        FUNC_DISPATCH
    }

    /// <summary>
    /// IDL attributes of a type. ULONG_PTR is carried here as ulong under its ComAliasName.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagIDLDESC
    {
        [ComAliasName("RensaTo.ULONG_PTR")]
        public ulong dwReserved;
        public ushort wIDLFlags;
    }

    /// <summary>
    /// Powers of two, so they can be tested with bitwise AND. A property with both get and put
    /// appears as one FUNCDESC per kind, sharing the same memid.
    /// </summary>
    public enum tagINVOKEKIND
    {
        INVOKE_FUNC = 1,
        INVOKE_PROPERTYGET = 2,
        INVOKE_PROPERTYPUT = 4,
        INVOKE_PROPERTYPUTREF = 8
    }

    /// <summary>
    /// pparamdescex is valid only when wParamFlags has PARAMFLAG_FHASDEFAULT (0x20) set; it then
    /// points to a tagPARAMDESCEX.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8), ComConversionLoss]
    public struct tagPARAMDESC
    {
        [ComConversionLoss]
        public IntPtr pparamdescex;
        public ushort wParamFlags;
    }

    /// <summary>
    /// cBytes is the size of this structure, and varDefaultValue is the parameter's default
    /// VARIANT, marshaled as an object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagPARAMDESCEX
    {
        public uint cBytes;
        [MarshalAs(UnmanagedType.Struct)]
        public object varDefaultValue;
    }

    /// <summary>
    /// One dimension of an array. With lLbound 1 and cElements 12, valid indices run from 1 to 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagSAFEARRAYBOUND
    {
        public uint cElements;
        public int lLbound;
    }

    /// <summary>
    /// Platform a type library was built for, numbered 0 to 3 in declared order.
    /// </summary>
    public enum tagSYSKIND
    {
        SYS_WIN16,
        SYS_WIN32,
        SYS_MAC,
        SYS_WIN64
    }

    /// <summary>
    /// Library attributes from ITypeLib.GetLibAttr: its GUID, locale, target platform and version.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagTLIBATTR
    {
        public Guid guid;
        public uint lcid;
        public tagSYSKIND syskind;
        public ushort wMajorVerNum;
        public ushort wMinorVerNum;
        public ushort wLibFlags;
    }

    /// <summary>
    /// OLE TYPEATTR from ITypeInfo.GetTypeAttr. The counts cFuncs, cVars and cImplTypes bound the
    /// indices for GetFuncDesc, GetVarDesc and GetRefTypeOfImplType; for example, cFuncs 3 allows
    /// indices 0 to 2. The unmanaged copy must be freed with ReleaseTypeAttr.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagTYPEATTR
    {
        public Guid guid;
        public uint lcid;
        public uint dwReserved;
        public int memidConstructor;
        public int memidDestructor;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpstrSchema;
        public uint cbSizeInstance;
        public tagTYPEKIND typekind;
        public ushort cFuncs;
        public ushort cVars;
        public ushort cImplTypes;
        public ushort cbSizeVft;
        public ushort cbAlignment;
        public ushort wTypeFlags;
        public ushort wMajorVerNum;
        public ushort wMinorVerNum;
        /// <summary>
        /// Meaningful only when typekind marks the type as an alias; it then describes the aliased
        /// type.
        /// </summary>
        public tagTYPEDESC tdescAlias;
        public tagIDLDESC idldescType;
    }

    /// <summary>
    /// vt is the VARTYPE that selects which member of DUMMYUNIONNAME is valid: a pointed-to
    /// TYPEDESC for VT_PTR and VT_SAFEARRAY, an ARRAYDESC for VT_CARRAY, and an href for
    /// VT_USERDEFINED.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagTYPEDESC
    {
        public __MIDL_IOleAutomationTypes_0005 DUMMYUNIONNAME;
        public ushort vt;
    }
}
