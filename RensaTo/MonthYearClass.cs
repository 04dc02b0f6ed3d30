/*
 * Declares a COM class that the runtime creates and calls. With `new`, the runtime uses the Guid
 * below as the class id to create the registered server object. Every method is an extern with no
 * managed body, so each call goes to that object and its result is marshaled back. The
 * DispIdAttribute numbers are the dispatch ids that late-bound IDispatch callers use. The members
 * without one belong to the standard COM interfaces IProvideClassInfo, IProvideClassInfo2 and
 * ISupportErrorInfo.
 */
namespace RensaTo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibTypeAttribute(2) is TypeLibTypeFlags.FCanCreate, which marks the coclass as
    /// creatable. ClassInterfaceType.None gives the class no generated class interface, only the
    /// listed ones.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("96E57126-C778-423B-99B4-A9622CC1935F")]
    [TypeLibTypeAttribute(2)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class MonthYearClass : IMonthYear, MonthYear, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo {
        
        /// <summary>
        /// Declared virtual without override, this hides object.ToString. Calling ToString on a
        /// MonthYearClass variable reaches the server, but the same object held as object calls
        /// object.ToString and gets the type name.
        /// </summary>
        [DispIdAttribute(3)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToString();
        
        /// <summary>
        /// A caller that omits iValue passes 1. The returned interface pointer comes back wrapped
        /// as MonthYear.
        /// </summary>
        [DispIdAttribute(5)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MonthYear Next([In()] short iValue = 1);
        
        /// <summary>
        /// Same default of 1 and same marshaling as Next.
        /// </summary>
        [DispIdAttribute(6)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MonthYear Previous([In()] short iValue = 1);
        
        [DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Today();
        
        /// <summary>
        /// pVal crosses as a MonthYear interface pointer, so the argument must implement that
        /// interface. The meaning of the int result is set by the server.
        /// </summary>
        [DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Compare([In()] [MarshalAs(UnmanagedType.Interface)] MonthYear pVal);
        
        /// <summary>
        /// The server hands back an ITypeInfo, which TypeToTypeInfoMarshaler from the
        /// CustomMarshalers assembly turns into a System.Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        /// <summary>
        /// Managed IProvideClassInfo2 repeats GetClassInfo as its own member, so the class needs
        /// this second, explicit declaration as well as the public one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        /// <summary>
        /// dwGuidKind picks which GUID is returned. COM defines GUIDKIND_DEFAULT_SOURCE_DISP_IID
        /// for the IID of the default outgoing dispatch interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In()] uint dwGuidKind, out System.Guid pGUID);
        
        /// <summary>
        /// The method returns void, so a failing HRESULT from the server reaches the caller as an
        /// exception rather than as a value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref System.Guid riid);
    }
}
