/*
 * Declares a COM class that the runtime creates from the registered server by the Guid below.
 * Every method is an extern with no managed body, so each call and its arguments go to that server
 * object. Strings cross as BSTR, the connection argument as an IDispatch pointer, and ints as they
 * are. The order in which Initialize, the block methods, SetContext, Flush and Shutdown must be
 * called is decided by the server, not here. The undispatched members at the end come from the
 * standard COM interfaces IProvideClassInfo, IProvideClassInfo2 and ISupportErrorInfo.
 */
namespace RensaTo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibTypeAttribute(2) is TypeLibTypeFlags.FCanCreate, marking the coclass as creatable
    /// from COM.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("8BF678B6-1BBC-4A13-A306-B7E1246D053A")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(2)]
    public class PerformanceLogClass : IPerformanceLog, PerformanceLog, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo {
        
        /// <summary>
        /// pConnection is passed as an IDispatch pointer, so a managed object given here reaches
        /// the server through a COM callable wrapper that exposes IDispatch.
        /// </summary>
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In()] int level, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pConnection);
        
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Shutdown();
        
        /// <summary>
        /// name crosses as a BSTR; a null string becomes a null BSTR. The int result comes straight
        /// from the server.
        /// </summary>
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int BeginBlock([In()] int level, [In()] [MarshalAs(UnmanagedType.BStr)] string name);
        
        /// <summary>
        /// Takes the same level and name as BeginBlock, with two more BSTR strings that are passed
        /// in that order.
        /// </summary>
        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int BeginBlockExt([In()] int level, [In()] [MarshalAs(UnmanagedType.BStr)] string name, [In()] [MarshalAs(UnmanagedType.BStr)] string details, [In()] [MarshalAs(UnmanagedType.BStr)] string detailsValue);
        
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EndBlock([In()] int blockId);
        
        /// <summary>
        /// The four ids cross as plain 32-bit ints in the order declared, so swapping arguments is
        /// not caught here.
        /// </summary>
        [DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetContext([In()] int ContextObjectId, [In()] int AdditionalObjectId, [In()] int ExecutiveObjectId, [In()] int ProcessType);
        
        [DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Flush();
        
        /// <summary>
        /// The ITypeInfo from the server is turned into a System.Type by TypeToTypeInfoMarshaler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        /// <summary>
        /// IProvideClassInfo2 in managed form redeclares GetClassInfo, so this explicit declaration
        /// is needed alongside the public one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        /// <summary>
        /// dwGuidKind selects the GUID returned. GUIDKIND_DEFAULT_SOURCE_DISP_IID asks for the
        /// default outgoing dispatch interface's IID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In()] uint dwGuidKind, out System.Guid pGUID);
        
        /// <summary>
        /// The void return means a failing HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref System.Guid riid);
    }
}
