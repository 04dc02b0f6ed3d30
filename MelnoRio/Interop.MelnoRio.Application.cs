/*
 * Declares the managed view of the engine's root COM object; the runtime forwards every call
 * straight to the unmanaged object, so no logic runs in managed code. A caller gets IFirm handles
 * from RegisterFirm and ILogin sessions from the login members, and exchanges strings, integers,
 * dates, VARIANTs and ADODB recordsets with the engine through the rest. The members fall into
 * parallel families: four regular-licence login entry points mirrored by four subscription ones,
 * and four key-server queries that take the same five settings arguments. Omitted optional
 * arguments reach the engine as missing VARIANTs, and any failure HRESULT surfaces as a
 * COMException.
 */
namespace MelnoRio
{
    using ADODB;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    /// <summary>
    /// Early-bound calls go by the member's position in the declaration, and late-bound calls go by
    /// its DispId. Reordering members or changing an ID therefore sends calls to a different engine
    /// method. The IDs skip values, so a new member's ID must come from the type library, not from
    /// its neighbours.
    /// </summary>
    [TypeLibType(4160)]
    [ComImport()]
    [Guid("31B87CF8-92E3-4912-9472-2AB270A56CC6")]
    public interface IApplication : IBaseRoot
    {
        /// <summary>
        /// Leaving vReplace out in C# passes Type.Missing, which reaches the engine as a
        /// missing-argument VARIANT rather than null or false. The returned IFirm is a
        /// runtime-callable wrapper that keeps the engine object alive until it is collected or
        /// released with Marshal.ReleaseComObject.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFirm RegisterFirm([In()] [MarshalAs(UnmanagedType.BStr)] string sName, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object vReplace);
        
        #region IApplication Members

        /// <summary>
        /// vFirm is typed as a VARIANT, so the compiler accepts any value here, and a wrong kind of
        /// argument can show up only at run time.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnregisterFirm([MarshalAs(UnmanagedType.Struct)] object vFirm);
        
        /// <summary>
        /// Takes 21 positional arguments: vUser, vChk and vFirm, then 18 optional module VARIANTs
        /// in the fixed order that LoginOpe, Login2Firm and LoginDomain share. To set only
        /// _ModulCRM, a caller must pass Type.Missing for the eight flags before it or use a C#
        /// named argument. Shifting a value by one position sets a different module.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin Login([In()] [MarshalAs(UnmanagedType.Struct)] object vUser, [In()] [MarshalAs(UnmanagedType.Struct)] object vChk, [In()] [MarshalAs(UnmanagedType.Struct)] object vFirm, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKH, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKHP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulST, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFA, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulMAG, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPK, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPKXL, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulCRM, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulANL, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDET, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulBIU, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulOBD, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKB, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);
        
        /// <summary>
        /// When omitted, iFlags defaults to 65535 and iTimeout to 5000. As plain ints they are
        /// always sent as values, never as missing VARIANTs, unlike the four optional VARIANTs
        /// after them.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin LockApp([Optional()] [DefaultParameterValue(65535)] [In()] int iFlags, [Optional()] [DefaultParameterValue(5000)] [In()] int iTimeout, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object vLogin, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object vUser, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object vChk, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object vFirm);
        
        /// <summary>
        /// Has no parameters or result, so it can act only on state held by the engine object.
        /// Since it is not marked PreserveSig, a failure the engine reports surfaces as a
        /// COMException.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnlockApp();
        
        /// <summary>
        /// Uses the same 18 module flags in the same order as Login but has no firm argument,
        /// making 20 arguments, of which only vUser and vChk are required.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin LoginOpe([In()] [MarshalAs(UnmanagedType.Struct)] object vUser, [In()] [MarshalAs(UnmanagedType.Struct)] object vChk, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKH, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKHP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulST, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFA, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulMAG, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPK, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPKXL, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulCRM, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulANL, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDET, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulBIU, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulOBD, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKB, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);
        
        /// <summary>
        /// Returns nothing, so a rejection by the engine reaches the caller only as a COMException
        /// raised from its HRESULT, and callers must catch it rather than test a result. sBaseChk
        /// and sChk carry the same names as CodeBase's two inputs.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void VerifyBase([In()] [MarshalAs(UnmanagedType.BStr)] string sBaseChkSum, [In()] [MarshalAs(UnmanagedType.BStr)] string sBaseChk, [In()] [MarshalAs(UnmanagedType.BStr)] string sChk);
        
        /// <summary>
        /// Takes no argument, so it cannot say which ILogin returned earlier it applies to; that
        /// choice rests with state inside the engine object.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoginOut();
        
        /// <summary>
        /// Takes a single int and returns a raw int. No enum here constrains the result, so it
        /// arrives unchecked.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int HASPGetLicenceStateInfo([In()] int FASNumber);
        
        /// <summary>
        /// Has the same shape as HASPGetLicenceStateInfo: an int in and an unchecked int out, under
        /// a separate DispId.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int HASPGetLicenceOptionInfo([In()] int FASNumber);

        #endregion
        
        /// <summary>
        /// Only vFirm precedes the 18 module flags, making 19 arguments; no user or vChk is passed.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin Login2Firm([In()] [MarshalAs(UnmanagedType.Struct)] object vFirm, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKH, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKHP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulST, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFA, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulMAG, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPK, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPKXL, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulCRM, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulANL, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDET, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulBIU, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulOBD, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKB, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);
        
        #region IApplication Members

        /// <summary>
        /// The password crosses as a UTF-16 BSTR and the digest comes back as a BSTR. How the
        /// engine turns characters into bytes and formats the result is not fixed by this
        /// signature, so compare results only with other values from this method.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SHA1([In()] [MarshalAs(UnmanagedType.BStr)] string sPasswd);
        
        /// <summary>
        /// Takes two strings and returns a new one, which the marshaler copies from the returned
        /// BSTR into a .NET string.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CodeBase([In()] [MarshalAs(UnmanagedType.BStr)] string sBaseChk, [In()] [MarshalAs(UnmanagedType.BStr)] string sChk);
        
        /// <summary>
        /// Takes no arguments, so its string result depends only on the engine.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string MakeBase();
        
        /// <summary>
        /// Takes and returns nothing; like the other void members, it reports trouble only by
        /// throwing.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        
        /// <summary>
        /// Unlike the other login entry points, every argument is optional, including vFirm and
        /// logInFirm. A call with no arguments therefore compiles and sends 20 missing VARIANTs. No
        /// user or vChk is passed.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin LoginDomain([Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object vFirm, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object logInFirm, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKH, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKHP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulST, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFA, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulMAG, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPK, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPKXL, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulCRM, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulANL, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDET, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulBIU, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulOBD, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKB, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);
        
        /// <summary>
        /// The .NET string is copied into a newly allocated BSTR for the call and freed afterwards;
        /// a null string arrives as a null BSTR.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveDBPassword([In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// DateTime crosses as an OLE Automation DATE in both directions, so the result carries no
        /// time zone and comes back as DateTimeKind.Unspecified. direction and offset are plain
        /// ints checked only by the engine.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.DateTime GetWorkingDay([In()] System.DateTime inDate, [In()] int direction, [In()] int offset);
        
        /// <summary>
        /// The tax number goes as text, so any spaces or separators the caller leaves in reach the
        /// engine unchanged. The int result is a raw code with no enum here.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SprawdzNIP([In()] [MarshalAs(UnmanagedType.BStr)] string pNip);

        #endregion
        
        /// <summary>
        /// doBackup is an int rather than a bool, so whatever value the caller supplies is sent
        /// unchanged. threadsCount is likewise not range-checked before it reaches the engine.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ConvertAllFirm([In()] int threadsCount, [In()] [MarshalAs(UnmanagedType.BStr)] string backupFolder, [In()] int doBackup, [In()] [MarshalAs(UnmanagedType.BStr)] string logFileName);
        
        /// <summary>
        /// _Progress is marshaled as IUnknown, so any COM-visible object compiles here and
        /// mismatches appear only at run time. UnAdviseProgress takes no cookie, so the pairing
        /// rests on the engine object, not on a token kept by the caller.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AdviseProgress([In()] [MarshalAs(UnmanagedType.IUnknown)] object _Progress);
        
        /// <summary>
        /// Takes no argument and removes whatever AdviseProgress set on this object; failures
        /// surface as a COMException.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnAdviseProgress();
        
        /// <summary>
        /// databasesIDs is a plain System.Array, so its element type and rank are not checked at
        /// compile time. trusted is an int flag, the same pattern ConvertAllFirm uses for doBackup.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ConvertFirms([In()] System.Array databasesIDs, [In()] [MarshalAs(UnmanagedType.BStr)] string logFileName, [In()] [MarshalAs(UnmanagedType.BStr)] string User, [In()] [MarshalAs(UnmanagedType.BStr)] string Password, [In()] int trusted);
        
        /// <summary>
        /// Has no input and no result, so its outcome is visible only as a COMException or through
        /// later calls.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ValidateKey();
        
        /// <summary>
        /// The five arguments, in this order, are shared with GetKeyManagerLocation,
        /// TestHASPConnectionStatus and IsSubscriptionKeyType, so one set of values can drive all
        /// four. The bool crosses as a VARIANT_BOOL, and the returned Recordset wrapper holds the
        /// engine's object until it is released.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ADODB.Recordset CurrentModulesState([In()] [MarshalAs(UnmanagedType.BStr)] string commandLine, [In()] bool ignoreOtherServerSettings, [In()] [MarshalAs(UnmanagedType.BStr)] string serverOnLoginForm, [In()] [MarshalAs(UnmanagedType.BStr)] string optimaLogin, [In()] [MarshalAs(UnmanagedType.BStr)] string optimaCompany);
        
        /// <summary>
        /// Takes a key-manager server string, the same value AddNewKey takes first, and returns a
        /// Recordset wrapper.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ADODB.Recordset AvailableKeyNumbers([In()] [MarshalAs(UnmanagedType.BStr)] string keyManagerServer);
        
        /// <summary>
        /// All four inputs are strings, including ClientPIN and keyNumber, so numeric values must
        /// be formatted by the caller. The bool result crosses as a VARIANT_BOOL.
        /// </summary>
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool AddNewKey([In()] [MarshalAs(UnmanagedType.BStr)] string keyManagerServer, [In()] [MarshalAs(UnmanagedType.BStr)] string clientID, [In()] [MarshalAs(UnmanagedType.BStr)] string ClientPIN, [In()] [MarshalAs(UnmanagedType.BStr)] string keyNumber);
        
        /// <summary>
        /// Takes the same five arguments in the same order as CurrentModulesState and returns a
        /// BSTR copied into a .NET string.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetKeyManagerLocation([In()] [MarshalAs(UnmanagedType.BStr)] string commandLine, [In()] bool ignoreOtherServerSettings, [In()] [MarshalAs(UnmanagedType.BStr)] string serverOnLoginForm, [In()] [MarshalAs(UnmanagedType.BStr)] string optimaLogin, [In()] [MarshalAs(UnmanagedType.BStr)] string optimaCompany);

        #region IApplication Members

        /// <summary>
        /// Has the same single-BSTR signature as SaveDBPassword, so the two can be swapped at a
        /// call site without a compile error; only their DispId and slot differ.
        /// </summary>
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveDBPasswordAllUsers([In()] [MarshalAs(UnmanagedType.BStr)] string pVal);

        #endregion
        
        /// <summary>
        /// Returns an enum marshaled as its underlying integer, so a value outside the enum's named
        /// members still arrives without error.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        KeyManagerSaveCredentialStatus HASPSaveCredentials([In()] [MarshalAs(UnmanagedType.BStr)] string Server, [In()] [MarshalAs(UnmanagedType.BStr)] string User, [In()] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// Takes the same five arguments as CurrentModulesState. Like HASPSaveCredentials' result,
        /// its enum result is not checked against named values when it arrives.
        /// </summary>
        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        KeyManagerConnectionStatus TestHASPConnectionStatus([In()] [MarshalAs(UnmanagedType.BStr)] string commandLine, [In()] bool ignoreOtherServerSettings, [In()] [MarshalAs(UnmanagedType.BStr)] string serverOnLoginForm, [In()] [MarshalAs(UnmanagedType.BStr)] string optimaLogin, [In()] [MarshalAs(UnmanagedType.BStr)] string optimaCompany);
        
        /// <summary>
        /// As with AdviseProgress, the sink is typed only as IUnknown, and the matching removal
        /// takes no cookie.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AdviseLogoutEventSink([In()] [MarshalAs(UnmanagedType.IUnknown)] object _LogoutEventSink);
        
        /// <summary>
        /// Takes no argument and removes the logout sink held by this engine object.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnAdviseLogoutEventSink();
        
        /// <summary>
        /// Keeps Login's first three arguments but replaces the 18 regular module flags with 15
        /// subscription flags in their own order, making 18 arguments. The two flag lists cannot be
        /// mixed in one call.
        /// </summary>
        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin LoginSubscription([In()] [MarshalAs(UnmanagedType.Struct)] object vUser, [In()] [MarshalAs(UnmanagedType.Struct)] object vChk, [In()] [MarshalAs(UnmanagedType.Struct)] object vFirm, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPODSTAWOWY, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFINANSEBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFINANSEPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulLOGISTYKABASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulLOGISTYKAPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulRETAILBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulRETAILPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHRBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHRPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModuDODATKOWY_FA, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_CRM, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKDODATKOWY_KH, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_OBD, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_OW, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_ST);
        
        /// <summary>
        /// Uses the subscription flags without a firm argument, making 17 arguments, of which only
        /// vUser and vChk are required.
        /// </summary>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin LoginOpeSubscription([In()] [MarshalAs(UnmanagedType.Struct)] object vUser, [In()] [MarshalAs(UnmanagedType.Struct)] object vChk, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPODSTAWOWY, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFINANSEBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFINANSEPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulLOGISTYKABASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulLOGISTYKAPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulRETAILBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulRETAILPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHRBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHRPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModuDODATKOWY_FA, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_CRM, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKDODATKOWY_KH, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_OBD, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_OW, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_ST);
        
        /// <summary>
        /// Only vFirm precedes the 15 subscription flags, making 16 arguments.
        /// </summary>
        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin Login2FirmSubscription([In()] [MarshalAs(UnmanagedType.Struct)] object vFirm, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPODSTAWOWY, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFINANSEBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFINANSEPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulLOGISTYKABASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulLOGISTYKAPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulRETAILBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulRETAILPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHRBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHRPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModuDODATKOWY_FA, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_CRM, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKDODATKOWY_KH, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_OBD, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_OW, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_ST);
        
        /// <summary>
        /// Every argument is optional, making 17 in all, so a call with none sends only missing
        /// VARIANTs.
        /// </summary>
        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin LoginDomainSubscription([Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object vFirm, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object logInFirm, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulPODSTAWOWY, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFINANSEBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulFINANSEPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulLOGISTYKABASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulLOGISTYKAPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulRETAILBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulRETAILPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHRBASIC, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulHRPRO, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModuDODATKOWY_FA, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_CRM, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulKDODATKOWY_KH, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_OBD, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_OW, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object _ModulDODATKOWY_ST);
        
        /// <summary>
        /// The explicit I4 return makes this a 4-byte integer rather than a bool.
        /// IsSubscriptionKeyTypeForCompany takes only the last two of these five arguments.
        /// </summary>
        [DispId(73)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int IsSubscriptionKeyType([In()] [MarshalAs(UnmanagedType.BStr)] string commandLine, [In()] bool ignoreOtherServerSettings, [In()] [MarshalAs(UnmanagedType.BStr)] string serverOnLoginForm, [In()] [MarshalAs(UnmanagedType.BStr)] string optimaLogin, [In()] [MarshalAs(UnmanagedType.BStr)] string optimaCompany);
        
        #region IApplication Members

        /// <summary>
        /// Takes and returns nothing, so a limit the engine detects can reach the caller only as a
        /// COMException.
        /// </summary>
        [DispId(75)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CheckActiveEmployeesExceeded();
        
        /// <summary>
        /// addingNew is an int flag sent unchanged; as with the employee check, the outcome
        /// surfaces only by throwing.
        /// </summary>
        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CheckInvoicesCountExceeded([In()] int addingNew);

        #endregion
        
        /// <summary>
        /// Takes no account argument, so the caller does not choose the domain account used.
        /// </summary>
        [DispId(77)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOperatorCodeByDomainAccount();
        
        /// <summary>
        /// Unlike SprawdzNIP, takes no tax number from the caller and returns a raw int.
        /// </summary>
        [DispId(78)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CheckNIPForBROption();
        
        /// <summary>
        /// Takes only the login and company strings; its plain int return marshals as the same
        /// 4-byte integer as IsSubscriptionKeyType's explicit I4.
        /// </summary>
        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IsSubscriptionKeyTypeForCompany([In()] [MarshalAs(UnmanagedType.BStr)] string optimaLogin, [In()] [MarshalAs(UnmanagedType.BStr)] string optimaCompany);
        
        /// <summary>
        /// Returns a 4-byte int; as with the other HASP members, no enum constrains the value.
        /// </summary>
        [DispId(80)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int HASPKeyHasSubPilotAttribute();
    }
}
