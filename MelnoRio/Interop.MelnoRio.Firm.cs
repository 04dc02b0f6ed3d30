/*
 * Declares the managed side of a dual COM interface with members for server, database and
 * credential settings, maintenance operations, cached recordsets and progress notification. Each
 * member is an InternalCall stub with no managed body, so the runtime callable wrapper forwards
 * every call to the unmanaged object. Along the way it converts strings to BSTRs and ADODB objects
 * to interface pointers. Late-bound callers find members by DispId and early-bound callers by
 * vtable slot, so both the DispIds and the declaration order must match the unmanaged type
 * library.
 */
namespace MelnoRio
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the wrapper queries for, so casting a COM object to IFirm fails
    /// if the object does not expose it. DefaultMember("Name") pairs with Name's DispId 0, which is
    /// the dispatch default value.
    /// </summary>
    [ComImport, Guid("426F5F3C-0602-48EA-92D2-EDA5E967C0BA"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("Name")]
    public interface IFirm : IFirm_2010
    {
        /// <summary>
        /// Read-only; the returned pointer is wrapped in a new runtime callable wrapper rather than
        /// copied into managed data.
        /// </summary>
        [DispId(2000)]
        RensaTo.Dictionary Variables { [MethodImpl(MethodImplOptions.InternalCall), DispId(2000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Setters marshal the managed string in only, as a BSTR the callee does not hand back.
        /// </summary>
        [DispId(0x3e9)]
        string Server { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Typed as a plain 32-bit int, so the marshaler does no boolean conversion and callers
        /// pass integer values directly.
        /// </summary>
        [DispId(0x3ea)]
        int Trusted_Connection { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ea)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ea)] [param: In] set; }

        [DispId(0x3eb)]
        string Database { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ec)]
        void Create();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)]
        void Remove();
        /// <summary>
        /// bVerify crosses as an int rather than a bool, so any nonzero value reaches the callee
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ee)]
        void Backup([MarshalAs(UnmanagedType.BStr)] string sFileName, int bVerify, [MarshalAs(UnmanagedType.BStr)] string sComment);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)]
        void Restore([MarshalAs(UnmanagedType.BStr)] string sFileName, int bReplace);
        /// <summary>
        /// Read-only; the connection arrives as an ADODB interface pointer owned by the COM side.
        /// </summary>
        [DispId(0x3f0)]
        ADODB.Connection Connection { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x3f1)]
        string User { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f1)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x3f2)]
        string Password { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f3)]
        void RenameDatabase([In, MarshalAs(UnmanagedType.BStr)] string sNewName);
        /// <summary>
        /// ComAliasName records the type library alias for the enum, so the value crosses as the
        /// underlying enum integer.
        /// </summary>
        [ComAliasName("MelnoRio.FirmStateEnum"), DispId(0x3f4)]
        FirmStateEnum State { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f4)] [return: ComAliasName("MelnoRio.FirmStateEnum")] get; }

        /// <summary>
        /// Crosses as an eight-byte floating-point value; callers comparing versions should expect
        /// floating-point precision.
        /// </summary>
        [DispId(0x3f5)]
        double Version { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f5)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f6)]
        void Convert();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f7)]
        void ReIndex();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f8)]
        void DestroyConnection();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f9)]
        void ExecuteFromFile([MarshalAs(UnmanagedType.BStr)] string sFileName);
        /// <summary>
        /// Takes an ADODB connection from the caller instead of reading the Connection property,
        /// marshaled as an in-only interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3fa)]
        void ChangeSAPassword([In, MarshalAs(UnmanagedType.BStr)] string sOldPass, [In, MarshalAs(UnmanagedType.BStr)] string sNewPass, [In, MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3fb)]
        void UpdateNameServers([In, MarshalAs(UnmanagedType.BStr)] string sConfigServer, [In, MarshalAs(UnmanagedType.BStr)] string sFirmServer, [In, MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);
        /// <summary>
        /// Returns a recordset interface pointer built from the SQL text and the supplied
        /// connection.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ADODB.Recordset GetCacheRecordset([In, MarshalAs(UnmanagedType.BStr)] string sSQL, [In, MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);
        /// <summary>
        /// The default is compiled into each C# call site, so callers that omit sSQL still send an
        /// explicit string argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void FlushCacheRecordset([In, MarshalAs(UnmanagedType.BStr)] string sSQL = "");

        /// <summary>
        /// DispId 0 makes this the value late-bound clients read when they use the object itself as
        /// a value.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Int rather than bool, as with Trusted_Connection.
        /// </summary>
        [DispId(8)]
        int Active { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }

        [DispId(9)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(10)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }

        [DispId(11)]
        string LastBackupName { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x9c6), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateDatabase();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9c7)]
        void DisconnectDatabase([In, MarshalAs(UnmanagedType.BStr)] string sDatabaseName, [In, MarshalAs(UnmanagedType.BStr)] string sConfigBaseServer, [In, MarshalAs(UnmanagedType.BStr)] string sConfigBaseName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9c8)]
        void VerifySystemCALREBEX();
        [DispId(0x9c9)]
        string OrgDostep { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9c9)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The argument is marshaled as a raw IUnknown pointer, so any COM-visible object can be
        /// passed. UnAdviseProgress takes no argument and so cannot single out one advised object.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void AdviseProgress([In, MarshalAs(UnmanagedType.IUnknown)] object _Progress);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void UnAdviseProgress();
        [DispId(0x9ca), MethodImpl(MethodImplOptions.InternalCall)]
        int CheckMailsInDatabase();
        [DispId(0x9cb)]
        string GUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9cb)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9cc)]
        int IsMailConflict();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9cd)]
        void CreateSqlViews();
        [DispId(0x9ce), MethodImpl(MethodImplOptions.InternalCall)]
        void InstallUpdates();
        [DispId(0x9cf), MethodImpl(MethodImplOptions.InternalCall)]
        void AfterRemoveFromConfig();
        /// <summary>
        /// Read-only string returned as a BSTR, which the marshaler converts to a managed string
        /// and frees.
        /// </summary>
        [DispId(0x9d0)]
        string LastProgressDescription { [DispId(0x9d0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9d1)]
        void ResetCredentials();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9d2)]
        void UpdateContextInfo();
        [DispId(0x9d3)]
        string SerwerMK { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9d3)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
