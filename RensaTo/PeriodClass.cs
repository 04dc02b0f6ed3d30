/*
 * Declares a COM class that the runtime creates by its Guid. Every method and property is an
 * extern with no managed body, so each call goes to the registered server object. Many methods
 * appear twice: once public, and once as an explicit IPeriod member. Calls through a PeriodClass
 * reference and through an IPeriod reference therefore go through different declarations. The
 * IPeriod properties IsEmpty, From, To, MonthYear and Dni exist only in the explicit form. Other
 * periods pass in and out as IPeriod interface pointers, and DateTime values cross as OLE
 * Automation DATE numbers.
 */
namespace RensaTo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// DefaultMemberAttribute names IsEmpty as the default member for late-bound callers.
    /// TypeLibTypeAttribute(2) is TypeLibTypeFlags.FCanCreate.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("69590B45-3078-446F-957B-6D4255FEB8BA")]
    [System.Reflection.DefaultMemberAttribute("IsEmpty")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(2)]
    public class PeriodClass : IPeriodObj, Period, IPeriod, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo {
        
        /// <summary>
        /// Calling ToString() with no argument picks object.ToString, not this overload, because C#
        /// prefers a candidate that needs no default argument. For example, p.ToString() gives the
        /// type name, while p.ToString("") reaches the server.
        /// </summary>
        [DispIdAttribute(3)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string ToString([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string _bstrFormat = "");
        
        /// <summary>
        /// pPer crosses as an IPeriod pointer, and the result comes back wrapped as IPeriod. A
        /// PeriodClass can be passed because it implements IPeriod.
        /// </summary>
        [DispIdAttribute(4)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IPeriod Intersection([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Contain([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        
        /// <summary>
        /// bFlat is a 32-bit int, not a bool, and the result is wrapped as Periods.
        /// </summary>
        [DispIdAttribute(7)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Periods NewPeriods([In()] int bFlat);
        
        [DispIdAttribute(8)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string AdoFilter([In()] [MarshalAs(UnmanagedType.BStr)] string sField);
        
        /// <summary>
        /// The DateTime is converted to an OLE Automation DATE before the call. For example,
        /// default(DateTime) becomes DATE 0, not an empty value.
        /// </summary>
        [DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ContainDate([In()] System.DateTime date);
        
        /// <summary>
        /// Month comes before year. Both are plain ints, so a swapped call compiles and reaches the
        /// server unchanged.
        /// </summary>
        [DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMonth([In()] int iMonth, [In()] int iYear);
        
        [DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetYear([In()] int iYear);
        
        /// <summary>
        /// Both bounds are converted to DATE values, which keep the time of day as a fraction of a
        /// day.
        /// </summary>
        [DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetRange([In()] System.DateTime _dOd, [In()] System.DateTime _dDo);
        
        /// <summary>
        /// Takes another period as an IPeriod pointer, as Intersection and Contain do.
        /// </summary>
        [DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPeriod([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        
        [DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
        
        /// <summary>
        /// The result is a new IPeriod wrapper around whatever pointer the server returns.
        /// </summary>
        [DispIdAttribute(15)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IPeriod Copy();
        
        /// <summary>
        /// Reachable only by casting to IPeriod, as are From, To, MonthYear and Dni below, because
        /// the class declares them only explicitly.
        /// </summary>
        extern int IPeriod.IsEmpty {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The server's DATE is converted back to a DateTime on the way out, as it is for To below.
        /// </summary>
        extern System.DateTime IPeriod.From {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        extern System.DateTime IPeriod.To {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Explicit twin of the public ToString. It carries the same BSTR marshaling and the same
        /// "" default, and is used for calls made through an IPeriod reference.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern string IPeriod.ToString([In()] [MarshalAsAttribute(UnmanagedType.BStr)] string _bstrFormat = "");
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern IPeriod IPeriod.Intersection([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IPeriod.Contain([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        
        /// <summary>
        /// Returns the server's month and year as a MonthYear interface wrapper; there is no public
        /// property for it on the class.
        /// </summary>
        extern MonthYear IPeriod.MonthYear {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern Periods IPeriod.NewPeriods([In()] int bFlat);
        
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern string IPeriod.AdoFilter([In()] [MarshalAs(UnmanagedType.BStr)] string sField);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IPeriod.ContainDate([In()] System.DateTime date);
        
        /// <summary>
        /// A get-only int, reachable only through IPeriod.
        /// </summary>
        extern int IPeriod.Dni {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        /// <summary>
        /// Needed because managed IProvideClassInfo2 redeclares GetClassInfo, so both declarations
        /// are present.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cu" +
            "stomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")] out System.Type ppTI);
        
        /// <summary>
        /// dwGuidKind selects the GUID. The void return turns a failing HRESULT into an exception,
        /// as in InterfaceSupportsErrorInfo below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In()] uint dwGuidKind, out System.Guid pGUID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref System.Guid riid);
    }
}
