/*
 * Declares a creatable COM class that holds values addressed by integer row id and by column, can
 * be enumerated, and can be filled from or turned into an ADO Recordset. All members are extern,
 * so the COM object keeps the data and the runtime marshals each call by its DispId.
 */
namespace RensaTo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Implementing System.Collections.IEnumerable lets a MatrixClass be used directly in foreach,
    /// and new Matrix() creates this class through the Matrix CoClass.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("3080BCB1-3EF1-4E0F-B0DF-CDBF6B9C4AE1")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(2)]
    public class MatrixClass : IMatrix, Matrix, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the COM enumerator id. The custom marshaler wraps the returned IEnumVARIANT
        /// as an IEnumerator.
        /// </summary>
        [DispIdAttribute(-4)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMars" +
            "haler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f" +
            "7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddColumn([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string sName);
        
        /// <summary>
        /// iID is required and v1 to v6 are optional VARIANTs, so a row carries at most six values
        /// through this call. Arguments left out are sent as Type.Missing, not as empty values.
        /// </summary>
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddRow([In()] int iID, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object v1, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object v2, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object v3, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object v4, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object v5, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object v6);
        
        /// <summary>
        /// Getter of the parameterized property ItemByID, called as a method because C# cannot
        /// declare one. vCol may be omitted, and the value comes back as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [DispIdAttribute(3)]
        [return: MarshalAsAttribute(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object get_ItemByID([In()] int iID, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vCol);
        
        /// <summary>
        /// pRS is passed as the ADODB.Recordset interface, and vFieldID is a required VARIANT.
        /// </summary>
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void LoadRecordset([In()] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset pRS, [In()] [MarshalAs(UnmanagedType.Struct)] object vFieldID);
        
        [DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Getter of ItemByCol: vKeyCol and vColValue are required VARIANTs, and vCol is optional
        /// as in ItemByID.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [DispIdAttribute(7)]
        [return: MarshalAsAttribute(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object get_ItemByCol([In()] [MarshalAs(UnmanagedType.Struct)] object vKeyCol, [In()] [MarshalAs(UnmanagedType.Struct)] object vColValue, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vCol);
        
        /// <summary>
        /// Returns a typed ADODB.Recordset interface pointer rather than IDispatch.
        /// </summary>
        [DispIdAttribute(10)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ADODB.Recordset MakeRecordset();
        
        /// <summary>
        /// IProvideClassInfo2 member: TypeToTypeInfoMarshaler returns the class's ITypeInfo as a
        /// System.Type. The explicit copy below is what an IProvideClassInfo2 reference calls.
        /// </summary>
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
        /// Part of ISupportErrorInfo; riid is passed by reference, as COM's REFIID is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref System.Guid riid);
    }
}
