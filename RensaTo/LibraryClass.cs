/*
 * Declares a creatable COM class of helper calculations. Money values cross as COM CURRENCY and
 * time values as DateTime. Every member is extern, so the COM object does the work and the runtime
 * only marshals arguments and results.
 */
namespace RensaTo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// new LibraryClass(), or new Library() through its CoClass, creates the COM object by this
    /// Guid. ClassInterfaceType.None means no class interface is generated, so callers use the
    /// listed interfaces.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("6FE8272C-7E6A-4A77-AC78-D20C082C739F")]
    [TypeLibTypeAttribute(2)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class LibraryClass : ILibrary, Library, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo {
        
        /// <summary>
        /// The result is a CURRENCY, a fixed-point value with four decimal places, so no result
        /// carries more than four places.
        /// </summary>
        [DispIdAttribute(1)]
        [return: MarshalAsAttribute(UnmanagedType.Currency)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern decimal MulTime([In()] System.DateTime dTime, [In()] double dCurrPerTime);
        
        /// <summary>
        /// cKwota travels as CURRENCY, and the result comes back as a double.
        /// </summary>
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double DivTime([In()] System.DateTime dTime, [In()] [MarshalAsAttribute(UnmanagedType.Currency)] decimal cKwota);
        
        /// <summary>
        /// Min and Max take and return CURRENCY amounts in the same way.
        /// </summary>
        [DispIdAttribute(3)]
        [return: MarshalAsAttribute(UnmanagedType.Currency)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern decimal Min([In()] [MarshalAsAttribute(UnmanagedType.Currency)] decimal cKwota1, [In()] [MarshalAsAttribute(UnmanagedType.Currency)] decimal cKwota2);
        
        [DispIdAttribute(4)]
        [return: MarshalAsAttribute(UnmanagedType.Currency)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern decimal Max([In()] [MarshalAsAttribute(UnmanagedType.Currency)] decimal cKwota1, [In()] [MarshalAsAttribute(UnmanagedType.Currency)] decimal cKwota2);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In()] uint dwGuidKind, out System.Guid pGUID);
        
        /// <summary>
        /// Asks the COM object about riid; a failing HRESULT is thrown as an exception by the
        /// runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref System.Guid riid);
    }
}
