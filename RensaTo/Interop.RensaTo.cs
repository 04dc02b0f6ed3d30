/*
 * Declares managed views of COM interfaces so .NET code can call native objects for a keyed
 * dictionary, an enumerator, currency and time arithmetic, a tabular matrix and its rows,
 * month-year values, performance logging and date periods. Each interface is a ComImport with a
 * fixed Guid, so the runtime supplies no implementation of its own and forwards each call to the
 * COM object. Arguments are marshaled as VARIANT, BSTR, CURRENCY, DATE or interface pointers, as
 * each MarshalAs attribute says. Objects pass between the interfaces: IPeriod hands out MonthYear
 * and Periods objects, IMonthYear returns MonthYear objects, and IMatrix both reads and builds
 * ADODB recordsets. Declaration order matters, since none of these interfaces sets InterfaceType
 * and the runtime therefore treats them as dual, mapping members to vtable slots in the order
 * written.
 */
namespace RensaTo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Keys and values cross the boundary as VARIANTs, so any boxed value that COM can turn into a
    /// VARIANT can serve as a key or a value. Members must keep their order, because inserting,
    /// moving or removing one shifts the vtable slot that every later call reaches.
    /// </summary>
    [Guid("CD0F088D-91BE-435F-8156-6A2178817629")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IDictionary
    {
        
        /// <summary>
        /// A COM property that takes an index can't be written as a C# property, so it is exposed
        /// as a get_-prefixed method and called with parentheses.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        object get_Key([In()] int iIndex);
        
        /// <summary>
        /// The I4 result comes back as a plain int, not a bool, so callers compare it as a number.
        /// </summary>
        [DispId(0x2)]
        [return: MarshalAs(UnmanagedType.I4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Delete([In()] [MarshalAs(UnmanagedType.Struct)] object vKey);
        
        [DispId(0x3)]
        [return: MarshalAs(UnmanagedType.I4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Exists([In()] [MarshalAs(UnmanagedType.Struct)] object vKey);
        
        [DispId(0x5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Both the key and the new value are passed as VARIANTs.
        /// </summary>
        [DispId(0x7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([In()] [MarshalAs(UnmanagedType.Struct)] object vKey, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal);
    }
    
    /// <summary>
    /// Inside the RensaTo namespace this name hides System.Collections.IEnumerator, which is why
    /// IMatrix spells that type out in full.
    /// </summary>
    [Guid("DE8FD1F1-8447-44B7-83BB-8CB02FB1C4A8")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IEnumerator
    {
        
        [DispId(0x3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveNext();
        
        [DispId(0x5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MoveFirst();
    }
    
    /// <summary>
    /// Parameters and results marked Currency are converted between decimal and the 64-bit COM
    /// CURRENCY type, which keeps four decimal places. For example, 1.23456 crosses as 1.2346, and
    /// a decimal outside CURRENCY's range fails during conversion before the native method runs.
    /// </summary>
    [Guid("8F63F907-9ADC-411D-9750-D9AE8D0C6025")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface ILibrary
    {
        
        /// <summary>
        /// dTime is marshaled as an OLE DATE and the result comes back as CURRENCY, so it is
        /// limited to four decimal places.
        /// </summary>
        [DispId(0x1)]
        [return: MarshalAs(UnmanagedType.Currency)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        decimal MulTime([In()] DateTime dTime, [In()] double dCurrPerTime);
        
        /// <summary>
        /// This pairs with MulTime but swaps the types: an amount goes in as CURRENCY and a double
        /// comes back.
        /// </summary>
        [DispId(0x2)]
        [return: MarshalAs(UnmanagedType.R8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double DivTime([In()] DateTime dTime, [In()] [MarshalAs(UnmanagedType.Currency)] decimal cKwota);
        
        /// <summary>
        /// Both arguments are converted to CURRENCY before the comparison, so two decimals that
        /// differ only beyond the fourth decimal place arrive as equal values.
        /// </summary>
        [DispId(0x3)]
        [return: MarshalAs(UnmanagedType.Currency)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        decimal Min([In()] [MarshalAs(UnmanagedType.Currency)] decimal cKwota1, [In()] [MarshalAs(UnmanagedType.Currency)] decimal cKwota2);
        
        [DispId(0x4)]
        [return: MarshalAs(UnmanagedType.Currency)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        decimal Max([In()] [MarshalAs(UnmanagedType.Currency)] decimal cKwota1, [In()] [MarshalAs(UnmanagedType.Currency)] decimal cKwota2);
    }
    
    /// <summary>
    /// Because IMatrix extends IEnumerable, a foreach over it calls the GetEnumerator declared here
    /// rather than any managed implementation.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("E4EB0367-7FCB-4B70-B8A6-61B52DD6EA3E")]
    [ComImport()]
    public interface IMatrix : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// The new modifier replaces the inherited IEnumerable.GetEnumerator with this COM member.
        /// The custom marshaler turns the COM object's enumerator into a
        /// System.Collections.IEnumerator, so foreach can walk the matrix.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The column name is sent as a BSTR.
        /// </summary>
        [DispId(0x1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddColumn([In()] [MarshalAs(UnmanagedType.BStr)] string sName);
        
        /// <summary>
        /// Takes the integer row ID and then up to six optional VARIANT values. Because they are
        /// marked Optional, callers can leave out trailing values rather than pass all six.
        /// </summary>
        [DispId(0x2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddRow([In()] int iID, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object v1, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object v2, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object v3, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object v4, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object v5, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object v6);
        
        /// <summary>
        /// This is a parameterized COM property getter written as a method. It locates an item by
        /// row ID, and vCol may be left out.
        /// </summary>
        [DispId(0x3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        object get_ItemByID([In()] int iID, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object vCol);
        
        /// <summary>
        /// The recordset is passed as an ADODB interface pointer, and vFieldID travels as a
        /// VARIANT, so it can hold a number or a name.
        /// </summary>
        [DispId(0x5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadRecordset([In()] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset pRS, [In()] [MarshalAs(UnmanagedType.Struct)] object vFieldID);
        
        [DispId(0x6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Looks an item up by a value in a key column rather than by row ID. vKeyCol and vColValue
        /// are required, while vCol is optional as in get_ItemByID.
        /// </summary>
        [DispId(0x7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        object get_ItemByCol([In()] [MarshalAs(UnmanagedType.Struct)] object vKeyCol, [In()] [MarshalAs(UnmanagedType.Struct)] object vColValue, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object vCol);
        
        /// <summary>
        /// Goes the other way from LoadRecordset: it returns a fresh ADODB.Recordset interface for
        /// the caller to use.
        /// </summary>
        [DispId(0xa)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ADODB.Recordset MakeRecordset();
    }
    
    /// <summary>
    /// None of the four members declares an ID setter, so once a row's ID is set it can only be
    /// read, while cell values can be both read and written through the indexer.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("05C6902B-ADE7-427C-B70E-087E06423669")]
    [ComImport()]
    public interface IMatrixRow
    {
        
        /// <summary>
        /// DispId 0 makes this indexer the COM default member. IndexerName sets its metadata name
        /// to Value instead of Item, and each cell is read or written as a VARIANT keyed by a
        /// VARIANT column.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Value")]
        [DispId(0)]
        object this[[In()] [MarshalAs(UnmanagedType.Struct)] object vCol] {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [DispId(0)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The ID can only be read here. It comes back as an int, the same type that AddRow and
        /// get_ItemByID take.
        /// </summary>
        [DispId(0x77359404)]
        int ID {
            [DispId(0x77359404)]
            [return: MarshalAs(UnmanagedType.I4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A call through an IMatrixRow reference goes to this COM method and returns a BSTR, not
        /// the result of object.ToString.
        /// </summary>
        [DispId(0x77359401)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToString();

        /// <summary>
        /// Marshaled as I8, so the value is a 64-bit number, separate from the 32-bit ID.
        /// </summary>
        [DispId(0x77359402)]
        long Number {
            [return: MarshalAs(UnmanagedType.I8)]
            [DispId(0x77359402)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and acts on the row object it is called on.
        /// </summary>
        [DispId(0x77359403)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
    }
    
    [TypeLibType(4160)]
    [Guid("F7D5D6AB-1729-4CCC-9DA2-48B884789ABF")]
    [ComImport()]
    public interface IMonthYear
    {
        
        [DispId(0x3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToString();
        
        /// <summary>
        /// C# writes the default of 1 into each call site at compile time, so a call with no
        /// argument sends 1 to the native method.
        /// </summary>
        [DispId(0x5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        MonthYear Next([In()] short iValue = 1);

        /// <summary>
        /// Has the same default-of-1 rule as Next and also returns a MonthYear interface pointer.
        /// </summary>
        [DispId(0x6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        MonthYear Previous([In()] short iValue = 1);
        
        [DispId(0x7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Today();
        
        /// <summary>
        /// Takes a MonthYear rather than an IMonthYear and returns an I4.
        /// </summary>
        [DispId(0xb)]
        [return: MarshalAs(UnmanagedType.I4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Compare([In()] [MarshalAs(UnmanagedType.Interface)] MonthYear pVal);
    }
    
    /// <summary>
    /// All methods except Initialize and Shutdown mark blocks or set context, and Initialize gets
    /// the connection as an IDispatch pointer.
    /// </summary>
    [Guid("B80EFC6F-9E79-42B4-B9F7-98B7F8EC678F")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IPerformanceLog
    {
        
        /// <summary>
        /// The connection is marshaled as IDispatch, so the native side can only reach it through
        /// late binding.
        /// </summary>
        [DispId(0x1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Initialize([In()] int level, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pConnection);
        
        [DispId(0x2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Shutdown();
        
        /// <summary>
        /// Returns an int block identifier, and EndBlock is the only member that takes one back.
        /// BeginBlockExt returns the same kind of value and adds two more BSTR strings.
        /// </summary>
        [DispId(0x3)]
        [return: MarshalAs(UnmanagedType.I4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginBlock([In()] int level, [In()] [MarshalAs(UnmanagedType.BStr)] string name);
        
        [DispId(0x4)]
        [return: MarshalAs(UnmanagedType.I4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginBlockExt([In()] int level, [In()] [MarshalAs(UnmanagedType.BStr)] string name, [In()] [MarshalAs(UnmanagedType.BStr)] string details, [In()] [MarshalAs(UnmanagedType.BStr)] string detailsValue);
        
        /// <summary>
        /// blockId is the int that BeginBlock or BeginBlockExt returned.
        /// </summary>
        [DispId(0x5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EndBlock([In()] int blockId);
        
        /// <summary>
        /// Sends four integer identifiers to the log in one call.
        /// </summary>
        [DispId(0x6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetContext([In()] int ContextObjectId, [In()] int AdditionalObjectId, [In()] int ExecutiveObjectId, [In()] int ProcessType);
        
        [DispId(0x7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Flush();
    }
    
    /// <summary>
    /// Every member of IPeriod only reads, so the period can be changed only through IPeriodObj.
    /// DefaultMember names IsEmpty, and its DispId 0 makes it the default for late-bound callers
    /// too.
    /// </summary>
    [TypeLibType(4160)]
    [System.Reflection.DefaultMember("IsEmpty")]
    [Guid("69D7E766-DA8A-40EA-9AE0-6D89312C4922")]
    [ComImport()]
    public interface IPeriod
    {
        
        /// <summary>
        /// Returned as an int, not a bool.
        /// </summary>
        [DispId(0)]
        int IsEmpty {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.I4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshaled as OLE DATE values, like To.
        /// </summary>
        [DispId(1)]
        DateTime From {
            [DispId(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(2)]
        DateTime To {
            [DispId(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// C# writes the empty-string default into each call site, so a call with no argument sends
        /// an empty BSTR format.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToString([In()] [MarshalAs(UnmanagedType.BStr)] string _bstrFormat = "");
        
        /// <summary>
        /// Returns the result as a new IPeriod interface pointer and takes the other period as an
        /// interface pointer too.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IPeriod Intersection([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.I4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Contain([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        
        [DispId(6)]
        MonthYear MonthYear {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// bFlat is an int flag, and the result is typed as Periods, not as an interface defined
        /// here.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Periods NewPeriods([In()] int bFlat);
        
        /// <summary>
        /// Takes a field name and returns a BSTR that the native side builds from this period.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string AdoFilter([In()] [MarshalAs(UnmanagedType.BStr)] string sField);
        
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.I4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ContainDate([In()] DateTime date);

        /// <summary>
        /// Returned as an I4.
        /// </summary>
        [DispId(20)]
        int Dni {
            [DispId(20)]
            [return: MarshalAs(UnmanagedType.I4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Redeclares several IPeriod members with the same DispIds, so calls made through an
    /// IPeriodObj reference bind to these declarations. The setters that follow come after them in
    /// this interface's own slot order, so the order must be kept.
    /// </summary>
    [TypeLibType(4160)]
    [System.Reflection.DefaultMember("IsEmpty")]
    [Guid("9A2FDD7E-010C-4AF3-9449-3D0071F19AE7")]
    [ComImport()]
    public interface IPeriodObj : IPeriod
    {
        
        /// <summary>
        /// Keeps the empty-string default of IPeriod.ToString, so a call with no argument through
        /// either interface sends the same value.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ToString([In()] [MarshalAs(UnmanagedType.BStr)] string _bstrFormat = "");
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IPeriod Intersection([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.I4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Contain([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);

        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Periods NewPeriods([In()] int bFlat);
        
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string AdoFilter([In()] [MarshalAs(UnmanagedType.BStr)] string sField);
        
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.I4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ContainDate([In()] DateTime date);
        
        /// <summary>
        /// Month and year are passed as two separate ints.
        /// </summary>
        [DispId(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMonth([In()] int iMonth, [In()] int iYear);
        
        [DispId(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetYear([In()] int iYear);
        
        /// <summary>
        /// Both bounds are sent as OLE DATE values.
        /// </summary>
        [DispId(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRange([In()] DateTime _dOd, [In()] DateTime _dDo);
        
        /// <summary>
        /// Takes another IPeriod, so a period from Intersection or Copy can be passed straight in.
        /// </summary>
        [DispId(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetPeriod([In()] [MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        
        [DispId(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
        
        /// <summary>
        /// Returns an IPeriod, so changing the copy needs a cast back to IPeriodObj.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IPeriod Copy();
    }
}
