#pragma warning disable 1591

namespace MelnoRio
{
    /// <summary>
    /// CoClass MonthYearExt
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("FD962FBC-319C-43FC-AC4E-B3667A953E0A")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMember("IsEmpty")]
    public class MonthYearExtClass : MelnoRio.IMonthYearExt, MelnoRio.MonthYearExt, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo, MelnoRio.IInitializeSession, MelnoRio.IInitializeRS, MelnoRio.ISessionable, MelnoRio.ISaveable, MelnoRio.IStateable, MelnoRio.IVerifiable, MelnoRio.IOnDeleteObject
    {
        /// <summary>
        /// Because the class is ClassInterfaceType.None, callers reach these members only through
        /// the listed interfaces or the class reference, never through a generated class interface.
        /// DispId 9 is the dispatch id that late-bound IDispatch callers use for Verify. It must
        /// match the native type information, or a late-bound call would reach a different member.
        /// A caller holding the class type calls this public Verify, while one holding an
        /// IVerifiable reference calls the explicit slot further down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern void Verify();
        /// <summary>
        /// The parent is marshaled as an IDispatch pointer, so the native object sees it only
        /// through late-bound dispatch. Passing null sends a null pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void InitializeParent([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object _rParent);
        /// <summary>
        /// The flag is a plain 32-bit int, not bool, so the marshaler does no boolean conversion
        /// and the native side receives exactly the integer passed. DispId 10020 is this member's
        /// late-bound id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10020)]
        public virtual extern void Init([System.Runtime.InteropServices.In] int bReadOnly);
        /// <summary>
        /// TypeToTypeInfoMarshaler converts the native type information into a System.Type on the
        /// way out, so callers receive a Type rather than a raw type-info pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// This is an explicit implementation for IProvideClassInfo2. A call made through an
        /// IProvideClassInfo2 reference binds to this slot instead of the public GetClassInfo
        /// above, though it uses the same marshaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// The kind selector is passed unchanged as an unsigned 32-bit value, and the Guid comes
        /// back through the out parameter. A failing result from the object is raised as an
        /// exception, so pGUID needs no separate success check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.In] uint dwGuidKind, out System.Guid pGUID);
        /// <summary>
        /// Because the return type is void, the native result code is hidden. A failure code
        /// becomes an exception, and any success code is dropped whatever its value. The interface
        /// id is passed by reference to match the pointer argument of the native signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.In] ref System.Guid riid);
        /// <summary>
        /// Hands the session to the object as a native interface pointer and returns the
        /// SessionType it reports. MonthYearExtClass, PeriodExtClass, PrintToolClass and
        /// ScriptRunnerClass all implement IInitializeSession, so code can start any of them
        /// through that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MelnoRio.SessionType InitializeSession([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ISession pSession);
        /// <summary>
        /// Takes an ADO Recordset, an InitializeType reason, a prefix marshaled as a BSTR, and a
        /// collection interface. Every parameter is marked In, so nothing the object changes is
        /// copied back into the caller's arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeRS([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Recordset pRS, [System.Runtime.InteropServices.In] MelnoRio.InitializeType _iReason, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _sPrefix, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ICollection _pCollection);
        /// <summary>
        /// Takes no arguments and returns nothing, so a failure inside the object is visible to
        /// managed code only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
        /// <summary>
        /// An explicit ISaveable property, so it can be reached only through an ISaveable
        /// reference. Both accessors are extern, so every read or write is a COM call, not a field
        /// access.
        /// </summary>
        extern int MelnoRio.ISaveable.ROSaveMode
        {
            // Each read calls the object again; no value is cached on the managed side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The In attribute targets the implicit value parameter, so the assigned int travels
            // only inward.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Receives one SaveType per call. The values run from stBeforeUpdate = 1 to
        /// stUpdateCollection = 7, and any other integer cast to SaveType is passed through
        /// unchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnSave([System.Runtime.InteropServices.In] MelnoRio.SaveType _iAction);
        /// <summary>
        /// An explicit IStateable property whose value crosses as IDispatch in both directions. Any
        /// object assigned to it must therefore be exposable through IDispatch.
        /// </summary>
        extern object MelnoRio.IStateable.State
        {
            // The getter returns a COM object reference as IDispatch, which managed code sees as
            // object and must use late-bound or cast to a known interface.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            // Both parameter attributes apply to the setter's value. Assigning null sends a null
            // IDispatch pointer.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        /// <summary>
        /// This IVerifiable slot is separate from the public Verify with DispId 9. An IVerifiable
        /// reference reaches this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MelnoRio.IVerifiable.Verify();
        /// <summary>
        /// WillDelete belongs to IOnDeleteObject together with DeleteCompleted. Both receive the
        /// collection as an IDispatch pointer rather than as a typed interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WillDelete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
        /// <summary>
        /// Has the same shape as WillDelete: the collection arrives as IDispatch, with no result
        /// beyond success or an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteCompleted([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
    }
    
    /// <summary>
    /// CoClass ParametryAutoWykonFunDod
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("CA8EFEDD-833F-469F-AA7A-232E649D30F5")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class ParametryAutoWykonFunDodClass : MelnoRio.IParametryAutoWykonFunDod, MelnoRio.ParametryAutoWykonFunDod, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo
    {
        /// <summary>
        /// Apart from the class-info and error-info members, this is the class's only method. Its
        /// DispId 1999 also appears on ParametryOperatoraClass.ResetParam, which causes no conflict
        /// because dispatch ids only need to be unique within one object's dispatch interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1999)]
        public virtual extern void ResetParam();
        /// <summary>
        /// Works as on MonthYearExtClass: the custom marshaler returns the type information as a
        /// System.Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// An explicit IProvideClassInfo2 slot, reached only through a reference of that interface
        /// type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// The Guid is returned through the out parameter, and failures surface as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.In] uint dwGuidKind, out System.Guid pGUID);
        /// <summary>
        /// The void return hides the native result code: failures throw and success codes are
        /// discarded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.In] ref System.Guid riid);
    }
    
    /// <summary>
    /// CoClass ParametryOperatora
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("86882420-EDCE-429E-A95F-3F36218D2B28")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class ParametryOperatoraClass : MelnoRio.IParametryOperatora, MelnoRio.ParametryOperatora, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo
    {
        /// <summary>
        /// This declaration matches ParametryAutoWykonFunDodClass, including DispId 1999, but it is
        /// created from a different CLSID, so the two classes reach different native objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1999)]
        public virtual extern void ResetParam();
        /// <summary>
        /// The custom marshaler converts the native type information to a System.Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// An explicit IProvideClassInfo2 slot, separate from the public GetClassInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// The requested Guid comes back through the out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.In] uint dwGuidKind, out System.Guid pGUID);
        /// <summary>
        /// The result code is not returned, so a failure appears only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.In] ref System.Guid riid);
    }
    
    /// <summary>
    /// CoClass PeriodExt
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMember("IsEmpty")]
    [System.Runtime.InteropServices.Guid("4BCF2844-2BAD-40B8-A520-742A939F85A6")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class PeriodExtClass : MelnoRio.IPeriodExt, MelnoRio.PeriodExt, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo, MelnoRio.IInitializeSession, MelnoRio.IInitializeRS, MelnoRio.ISessionable, MelnoRio.ISaveable, MelnoRio.IStateable, MelnoRio.IVerifiable, MelnoRio.IOnDeleteObject
    {
        /// <summary>
        /// PeriodExtClass repeats MonthYearExtClass member for member, with the same dispatch ids
        /// and lifecycle interfaces, but under its own CLSID and IPeriodExt interface. Code written
        /// against the shared interfaces, such as ISaveable or IVerifiable, therefore works with
        /// either class unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern void Verify();
        /// <summary>
        /// The parent crosses as IDispatch under DispId 14, as on MonthYearExtClass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void InitializeParent([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object _rParent);
        /// <summary>
        /// The read-only flag is a raw int under DispId 10020, with no bool conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10020)]
        public virtual extern void Init([System.Runtime.InteropServices.In] int bReadOnly);
        /// <summary>
        /// Returns the type information as a System.Type through the custom marshaler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// Reached only through an IProvideClassInfo2 reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// The kind is passed as an unsigned 32-bit value, and the Guid is returned through out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.In] uint dwGuidKind, out System.Guid pGUID);
        /// <summary>
        /// Failures throw, and success codes are not visible to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.In] ref System.Guid riid);
        /// <summary>
        /// The session goes in as an interface pointer, and the object's SessionType comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MelnoRio.SessionType InitializeSession([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ISession pSession);
        /// <summary>
        /// The recordset, reason, BSTR prefix and collection are all input-only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeRS([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Recordset pRS, [System.Runtime.InteropServices.In] MelnoRio.InitializeType _iReason, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _sPrefix, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ICollection _pCollection);
        /// <summary>
        /// Has no arguments or result, so errors show only as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
        /// <summary>
        /// Reachable only through ISaveable, and each access is a call into the object.
        /// </summary>
        extern int MelnoRio.ISaveable.ROSaveMode
        {
            // Each read queries the object; nothing is stored on the managed side.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The assigned value is marshaled inward only.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Receives a single SaveType stage for each call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnSave([System.Runtime.InteropServices.In] MelnoRio.SaveType _iAction);
        /// <summary>
        /// The state crosses as IDispatch on both get and set.
        /// </summary>
        extern object MelnoRio.IStateable.State
        {
            // The getter hands back a COM object reference typed as object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            // Null is marshaled as a null IDispatch pointer.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        /// <summary>
        /// An IVerifiable reference reaches this slot, not the public Verify.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void MelnoRio.IVerifiable.Verify();
        /// <summary>
        /// The collection arrives as IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WillDelete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
        /// <summary>
        /// Completes the IOnDeleteObject pair, again taking the collection as IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteCompleted([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
    }
    
    /// <summary>
    /// CoClass PrintTool
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("05A36B55-5D43-49F7-BAAE-37BE8A688B02")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class PrintToolClass : MelnoRio.IPrintTool, MelnoRio.PrintTool, MelnoRio.IInitializeSession, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo, MelnoRio.ISessionable
    {
        /// <summary>
        /// Among the session-aware classes, PrintToolClass implements only session and class-info
        /// interfaces, with none of the save, state or delete roles. AddCode sends its code string
        /// to the object as a BSTR under DispId 10001.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10001)]
        public virtual extern void AddCode([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCode);
        /// <summary>
        /// vWhere and the result use UnmanagedType.Struct on object, which means VARIANT. vWhere
        /// can therefore be any value the marshaler converts, such as a number, string, array or
        /// COM object, and the result comes back boxed, so callers must inspect or cast its type.
        /// Both string parameters are sent as BSTRs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Execute([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szProgId, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCmd);
        /// <summary>
        /// Works as on the other session-aware classes: the session goes in as an interface
        /// pointer, and a SessionType comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MelnoRio.SessionType InitializeSession([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ISession pSession);
        /// <summary>
        /// The type information is returned as a System.Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// An explicit slot for IProvideClassInfo2 callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// The Guid is returned through the out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.In] uint dwGuidKind, out System.Guid pGUID);
        /// <summary>
        /// Only failures are visible, as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.In] ref System.Guid riid);
        /// <summary>
        /// Failures inside the object surface only as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
    }
    
    /// <summary>
    /// Enum SQLServerVersion
    /// </summary>
    public enum SQLServerVersion
    {
        
        /// <summary>
        /// Zero is ssvUnknown and also default(SQLServerVersion), so an unset field reads as
        /// unknown. The named values rise in step with the years in their names.
        /// </summary>
        ssvUnknown = 0,
        
        /// <summary>
        /// Because ssv2000 = 1 is the lowest named version, a numeric check such as value &gt;=
        /// ssv2008 excludes both ssvUnknown and ssv2000.
        /// </summary>
        ssv2000 = 1,
        
        /// <summary>
        /// ssv2005 = 2 sits between ssv2000 and ssv2008 in numeric order.
        /// </summary>
        ssv2005 = 2,
        
        /// <summary>
        /// ssv2008 = 3 is one less than ssv2012.
        /// </summary>
        ssv2008 = 3,
        
        /// <summary>
        /// ssv2012 = 4 is the highest named value. An integer above 4 received from native code
        /// still casts to this enum but matches no named member.
        /// </summary>
        ssv2012 = 4,
    }
    
    /// <summary>
    /// Enum SaveStateFormatType
    /// </summary>
    public enum SaveStateFormatType
    {
        
        /// <summary>
        /// SaveStateFormatTypeXML is 0, the default value of the enum, so an uninitialized
        /// SaveStateFormatType selects it.
        /// </summary>
        SaveStateFormatTypeXML = 0,
        
        /// <summary>
        /// These values cross the COM boundary as plain integers and must stay equal to the native
        /// definitions.
        /// </summary>
        SaveStateFormatTypeADTG = 1,
        
        /// <summary>
        /// SaveStateFormatTypeFile = 2 is the last named value.
        /// </summary>
        SaveStateFormatTypeFile = 2,
    }
    
    /// <summary>
    /// Enum SaveType
    /// </summary>
    public enum SaveType
    {
        
        /// <summary>
        /// SaveType starts at 1, so default(SaveType) is 0, which names no member. An unassigned
        /// SaveType passed to OnSave therefore carries a value outside this list.
        /// </summary>
        stBeforeUpdate = 1,
        
        /// <summary>
        /// The values are consecutive from 1 to 7, so each stage is its predecessor plus one.
        /// </summary>
        stUpdate = 2,
        
        /// <summary>
        /// stAfterUpdate = 3 follows stUpdate = 2.
        /// </summary>
        stAfterUpdate = 3,
        
        /// <summary>
        /// stComplete is 4.
        /// </summary>
        stComplete = 4,
        
        /// <summary>
        /// stAbort is 5.
        /// </summary>
        stAbort = 5,
        
        /// <summary>
        /// stBeforeTrans = 6 comes after stAbort numerically, so numeric order here does not follow
        /// the order the names suggest.
        /// </summary>
        stBeforeTrans = 6,
        
        /// <summary>
        /// stUpdateCollection = 7 is the highest value.
        /// </summary>
        stUpdateCollection = 7,
    }
    
    /// <summary>
    /// CoClass ScriptRunner
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("DB7FAD44-950A-410A-A9FF-510D98FE0F49")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class ScriptRunnerClass : MelnoRio.IScriptRunner, MelnoRio.ScriptRunner, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo, MelnoRio.IInitializeSession, MelnoRio.ISessionable
    {
        /// <summary>
        /// The expression goes in as a BSTR. vContext is marked Optional and marshaled as a
        /// VARIANT, so a C# caller may leave it out. The result is a VARIANT boxed into object, and
        /// the caller must check its runtime type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Eval([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExpr, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContext);
        /// <summary>
        /// Sends a code string as a BSTR under DispId 24. This is a different dispatch id from
        /// PrintToolClass.AddCode, because the two classes have separate dispatch interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        public virtual extern void AddCode([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCode);
        /// <summary>
        /// Reset takes no arguments under DispId 25, so any failure appears only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        public virtual extern void Reset();
        /// <summary>
        /// Passes a name as a BSTR and an object as IDispatch. The object must support IDispatch
        /// for the native side to accept it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual extern void AddObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObj);
        /// <summary>
        /// Sends a code string under DispId 27 and returns nothing, unlike Eval, which returns a
        /// VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        public virtual extern void ExecuteStatment([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCode);
        /// <summary>
        /// Has the same shape as Eval, with a Trace interface pointer added as the first argument.
        /// vContext is again optional, and the result is a boxed VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(29)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object EvalTrace([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] RensaTo.Trace pTrace, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExpr, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContext);
        /// <summary>
        /// Takes a BSTR name and returns an IDispatch reference typed as object, which callers use
        /// late-bound or cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(30)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName);
        /// <summary>
        /// The custom marshaler returns the type information as a System.Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// An explicit IProvideClassInfo2 slot, reachable only through that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler))] out System.Type ppTI);
        /// <summary>
        /// The Guid is returned through out, and failures raise exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.In] uint dwGuidKind, out System.Guid pGUID);
        /// <summary>
        /// The native result code is hidden: failures throw and success codes are dropped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.In] ref System.Guid riid);
        /// <summary>
        /// Takes the session as an interface pointer and returns the object's SessionType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern MelnoRio.SessionType InitializeSession([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ISession pSession);
        /// <summary>
        /// The last member declared for ScriptRunnerClass takes no arguments, so any error surfaces
        /// only as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
    }
}
