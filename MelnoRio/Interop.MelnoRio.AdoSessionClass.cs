/*
 * Declares the managed face of a COM class: every member is extern with InternalCall and
 * MethodCodeType.Runtime, so the runtime supplies each body by forwarding the call to the native
 * object behind this instance. Public virtual members serve direct and late-bound callers.
 * Explicitly implemented members handle calls made through an ISession, _IProgressEvents,
 * IProvideClassInfo2, IBaseRoot or IDisposable reference. Strings cross the boundary as BSTRs,
 * object arguments as VARIANTs or IDispatch pointers, and returned objects come back wrapped as
 * runtime callable wrappers. No fields are declared, so any session or progress state lives in the
 * native object rather than here.
 */
namespace MelnoRio
{

    /// <summary>
    /// Creating an instance with new makes the runtime create the COM object whose CLSID is the
    /// Guid attribute and wrap it, and that fails with a COMException when the class is not
    /// registered. FCanCreate marks the class as creatable. ClassInterfaceType.None means no class
    /// interface is generated, so clients reach the object only through the interfaces listed.
    /// ComSourceInterfaces names the outgoing interface, as an assembly-qualified name ending in
    /// null characters, which the runtime connects to handlers added through
    /// _IProgressEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("44C6EB81-F0E8-45F6-9157-6EC4F324C5DE")]
    [System.Runtime.InteropServices.ComSourceInterfaces("RensaTo._IProgressEvents, Interop.RensaTo, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AdoSessionClass : IAdoSession, AdoSession, _IProgressEvents_Event, IInitializeLogin, ISession, RensaTo._IProgressEvents, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, ISessionable, IBaseRoot, RensaTo.ISupportErrorInfo, System.IDisposable
    {
        /// <summary>
        /// Returns the native transaction object as an ITransactionOpt wrapper, marshaled as an
        /// interface pointer rather than IDispatch. A failing HRESULT from the native call surfaces
        /// as an exception, as it does for every member here that lacks PreserveSig.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern ITransactionOpt OpenTransaction();
        
        /// <summary>
        /// sCLSID is sent as a BSTR and vWhere as a VARIANT, so vWhere can be anything the
        /// marshaler can wrap in a VARIANT. Because it is Optional, C# and late-bound callers may
        /// leave it out. The result arrives as an IDispatch wrapper typed object, which callers
        /// cast or use through dynamic.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern object CreateObject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere);
        
        /// <summary>
        /// Both sPath and sClone are Optional BSTR strings, so a caller can pass just the CLSID. A
        /// null string is marshaled as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern object CreateObjectEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sClone);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the only sign of failure is the exception
        /// raised from a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void Save();
        
        /// <summary>
        /// Like Save, it reports failure only through an exception, since the native result is
        /// otherwise discarded.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void Resync();
        
        /// <summary>
        /// pObject must be exposable through IDispatch. A managed object has to be COM-visible for
        /// the marshaler to supply that pointer. The returned IReference is an interface wrapper,
        /// not an IDispatch one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x18)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern IReference NewRef([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// Differs from CreateObject by the extra iROSaveMode integer, which is passed through
        /// unchanged as a 32-bit value ahead of the Optional vWhere VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern object CreateObjectRO([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.In()] int iROSaveMode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere);
        
        /// <summary>
        /// Public counterpart of the _IProgressEvents method further down. This version has no
        /// PreserveSig, so a failing HRESULT throws, whereas a call through an _IProgressEvents
        /// reference does not.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xb0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void WillAction([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wsActionName);
        
        /// <summary>
        /// Takes the same BSTR action name as WillAction. As with the rest of the public progress
        /// members, a failing HRESULT is raised as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xb1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ActionCompleted([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wsActionName);
        
        /// <summary>
        /// The reason text goes over as a BSTR. A null string becomes a null BSTR rather than an
        /// empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xb2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ActionFailed([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sWhyFailed);
        
        /// <summary>
        /// eAction is sent as the underlying integer of RensaTo.ProgressMessageFlagsEnum, so a
        /// combination of flags or an undefined value passes through unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x47f)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SendMessage([System.Runtime.InteropServices.In()] RensaTo.ProgressMessageFlagsEnum eAction, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMessage);
        
        /// <summary>
        /// The Id variants carry an integer message id plus a BSTR parameter in place of free text,
        /// and pass both straight to the native object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xb3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void WillActionId([System.Runtime.InteropServices.In()] int MsgId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(0xb4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ActionCompletedId([System.Runtime.InteropServices.In()] int MsgId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(0xb5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ActionFailedId([System.Runtime.InteropServices.In()] int MsgId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgParam);
        
        /// <summary>
        /// Combines the flags argument of SendMessage with the id and parameter pair of the other
        /// Id methods, in that order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0xb6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SendMessageId([System.Runtime.InteropServices.In()] RensaTo.ProgressMessageFlagsEnum eAction, [System.Runtime.InteropServices.In()] int MsgId, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MsgParam);
        
        /// <summary>
        /// Carries an integer option key and a BSTR value. The underscore-prefixed names are the
        /// ones used by the interface being implemented.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x99e)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SetOption(int _lOption, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _sValue);
        
        /// <summary>
        /// Without PreserveSig the native signature is taken to end in an output parameter, and the
        /// int returned here is that value. Contrast the _IProgressEvents version, where the int is
        /// the raw native return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x3a)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern int Progress([System.Runtime.InteropServices.In()] int iPercentage);
        
        /// <summary>
        /// eAction travels as the integer value of RensaTo.InsectActionFlagEnum, with no range
        /// check on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x671)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SendAction([System.Runtime.InteropServices.In()] RensaTo.InsectActionFlagEnum eAction, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMessage);
        
        /// <summary>
        /// Takes the object as an IDispatch pointer, so it must be the same kind of COM object
        /// handed out by CreateObject or another exposable through IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x672)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void RemoveObject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// Takes no arguments. Whatever it records is held by the native object, since this class
        /// keeps no fields.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void SaveState();
        
        /// <summary>
        /// iAbort is a plain 32-bit integer passed through unchanged. Its meaning is decided by the
        /// native implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x3c)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void RestoreState([System.Runtime.InteropServices.In()] int iAbort);
        
        /// <summary>
        /// Reached when the method is called on the class or on the interface declaring DispId
        /// 0x1a. A using statement goes to the explicit IDisposable.Dispose at the end instead.
        /// Neither one releases the runtime callable wrapper, which is freed by
        /// Marshal.ReleaseComObject or finalization.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1a)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void Dispose();
        
        /// <summary>
        /// Takes no arguments and reports failure only by exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x1b)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ClearState();
        
        /// <summary>
        /// No DispId is given here, so the dispatch identity comes from IInitializeLogin. pLogin is
        /// marshaled as an interface pointer, so a managed ILogin implementation must be exposable
        /// to COM.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void InitializeLogin([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILogin pLogin);
        
        /// <summary>
        /// Handles calls made through an ISession reference, with the same marshaling as the public
        /// CreateObject. It is a separate entry point because the runtime routes each interface
        /// through its own table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        extern object ISession.CreateObject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere);
        
        /// <summary>
        /// ISession route for CreateObjectEx, with the same two Optional BSTR arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        extern object ISession.CreateObjectEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sClone);
        
        /// <summary>
        /// Invoked only through an ISession reference. Calling Save on the class itself goes to the
        /// public virtual method instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void ISession.Save();
        
        /// <summary>
        /// ISession route for Resync, which likewise returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void ISession.Resync();
        
        /// <summary>
        /// Exists only on ISession: there is no public Changed property, so callers must cast to
        /// ISession to read or set this integer.
        /// </summary>
        extern int ISession.Changed { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [param: System.Runtime.InteropServices.In()] set; }
        
        /// <summary>
        /// ISession indexer keyed by an object marshaled as IDispatch. It gets or sets a BSTR
        /// string for that object and is reachable only through an ISession reference.
        /// </summary>
        extern string ISession.this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject] { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [param: System.Runtime.InteropServices.In()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Read-only property that returns an ISession interface wrapper. There is no setter.
        /// </summary>
        extern ISession ISession.Session { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// ISession route for NewRef, with pObject again marshaled as IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern IReference ISession.NewRef([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// ISession route for CreateObjectRO, with the integer save mode between the CLSID and the
        /// Optional VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        extern object ISession.CreateObjectRO([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCLSID, [System.Runtime.InteropServices.In()] int iROSaveMode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere);
        
        /// <summary>
        /// ISession route for RemoveObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void ISession.RemoveObject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// PreserveSig makes the runtime pass the native return through unchanged. With a void
        /// return a failing result is dropped instead of thrown, so notifications sent through an
        /// _IProgressEvents reference cannot raise exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo._IProgressEvents.WillAction([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wsActionName);
        
        /// <summary>
        /// Same no-throw behaviour as the WillAction entry above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo._IProgressEvents.ActionCompleted([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string wsActionName);
        
        /// <summary>
        /// Failure text as a BSTR. Errors from the call are not surfaced on this route.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo._IProgressEvents.ActionFailed([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sWhyFailed);
        
        /// <summary>
        /// Same arguments as the public SendMessage, but with PreserveSig, so failures are silent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo._IProgressEvents.SendMessage(RensaTo.ProgressMessageFlagsEnum eAction, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMessage);
        
        /// <summary>
        /// The parameter is named param here and MsgParam on the public method. Only its position
        /// and BSTR marshaling matter to the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo._IProgressEvents.WillActionId(int MsgId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
        
        /// <summary>
        /// Same no-throw route as the other _IProgressEvents members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo._IProgressEvents.ActionCompletedId(int MsgId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
        
        /// <summary>
        /// Same no-throw route, carrying the id and BSTR parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo._IProgressEvents.ActionFailedId(int MsgId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
        
        /// <summary>
        /// Flags, id and parameter in the same order as the public SendMessageId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo._IProgressEvents.SendMessageId(RensaTo.ProgressMessageFlagsEnum eAction, int MsgId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
        
        /// <summary>
        /// With PreserveSig, the int is whatever the native method returns directly, not an output
        /// parameter, and no exception is raised. Code that reads the result must know which route
        /// it called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern int RensaTo._IProgressEvents.Progress(int iPercentage);
        
        /// <summary>
        /// Option key and BSTR value, forwarded with failures ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo._IProgressEvents.SetOption(int _lOption, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string _sValue);
        
        /// <summary>
        /// TypeToTypeInfoMarshaler, from the CustomMarshalers assembly, turns the native ITypeInfo
        /// pointer into a System.Type, so callers receive a Type rather than a raw type-info
        /// pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        /// <summary>
        /// IProvideClassInfo2 declares its own GetClassInfo, so it gets this separate entry point
        /// with the same Type marshaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        /// <summary>
        /// dwGuidKind is an unsigned 32-bit selector passed unchanged. The Guid comes back through
        /// the out parameter, and an unsupported kind fails as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.In()] uint dwGuidKind, out System.Guid pGUID);
        
        /// <summary>
        /// Takes no arguments. Wrappers already held by .NET code stay alive until they are
        /// released on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void RemoveObjectsFromSession();
        
        /// <summary>
        /// Read-only, and reachable only through an IBaseRoot reference. It returns a
        /// RensaTo.Dictionary interface wrapper.
        /// </summary>
        extern RensaTo.Dictionary IBaseRoot.Variables { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// The Guid is passed by reference as the interface id being asked about. With a void
        /// return, only a failing HRESULT is visible, as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.In()] ref System.Guid riid);
        
        /// <summary>
        /// Target of using statements and of calls through an IDisposable reference. It goes to the
        /// COM object and does not release the wrapper itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        extern void System.IDisposable.Dispose();
    }
}
