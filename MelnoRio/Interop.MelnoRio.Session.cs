/*
 * Declares the COM-facing side of MelnoRio's sessions and collections: dispatch interfaces reached
 * through runtime-callable wrappers, a few single-purpose capability interfaces, the enums whose
 * numeric values cross to COM, and the creatable LinkCollectionClass. No member has a managed
 * body. Each call is forwarded by the runtime to the COM object, so all state lives there. An
 * ISession creates objects from a class id string and hands back IDispatch results, and a
 * collection's ICollection.Session leads back to an ISession. Member order, DispIds and MarshalAs
 * settings together form the binary contract with the server.
 */
namespace MelnoRio
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    /// <summary>
    /// Redeclares, with their DispIds, every IAdoCollection method except the indexer, Count and
    /// Session, and adds get_Bookmark. For a COM-imported interface the runtime builds the slots
    /// from this declaration alone, in the order written. Inherited members therefore add no slots,
    /// and these members must keep the server's order.
    /// </summary>
    [ComImport, GuidAttribute("DA20AF46-580C-444D-ABE9-7B16582CB86B"), TypeLibType(4160)]
    public interface IServerCollection : IAdoCollection
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator id. The custom marshaler turns the server's
        /// IEnumVARIANT into a .NET IEnumerator, so the collection can be walked with foreach.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.InteropServices.TypeLibFunc(1), DispId(-4)]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// vClone travels as a VARIANT and may be omitted. The new object comes back as a bare
        /// IDispatch, so the caller casts it to the interface it expects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispId(2)]
        object AddNew([In, Optional, MarshalAs(UnmanagedType.Struct)] object vClone);
        /// <summary>
        /// vWhere is a VARIANT, so any automation value can be passed. What it matches is decided
        /// by the server, and a failing HRESULT reaches the caller as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        /// <summary>
        /// Unlike Delete, vWhere is optional here and may be left out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        void Resync([In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);
        /// <summary>
        /// Uses the same DispId, 0x37, as ISessionable.RemoveObjectsFromSession.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x37)]
        void RemoveObjectsFromSession();
        /// <summary>
        /// The single object is marshaled as IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x38)]
        void RemoveObjectFromSession([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ICollection0000);
        /// <summary>
        /// SpecialName marks this as the getter of a parameterized Bookmark property, which C#
        /// cannot declare. It is therefore called as a method: vObject goes in and a VARIANT comes
        /// out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispId(11), System.Runtime.CompilerServices.SpecialName]
        object get_Bookmark([In, MarshalAs(UnmanagedType.Struct)] object vObject);
        /// <summary>
        /// Takes the same VARIANT vWhere as Delete but is dispatched as a separate member, 0x33.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x33)]
        void DeleteSoft([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        /// <summary>
        /// Takes no arguments; Reload and Resync are separate members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x34)]
        void Reload();
    }

    /// <summary>
    /// With no InterfaceType attribute the runtime treats this interface as dual. Early-bound calls
    /// use slots in declaration order, while late-bound callers use the DispIds.
    /// </summary>
    [ComImport, GuidAttribute("039A61C4-AB6D-4586-BCCF-6B69C57C03EF"), TypeLibType(4160)]
    public interface ISession
    {
        /// <summary>
        /// sCLSID is sent as a BSTR rather than a Guid, so the server resolves the class from the
        /// string. vWhere is an optional VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispId(2)]
        object CreateObject([In, MarshalAs(UnmanagedType.BStr)] string sCLSID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);
        /// <summary>
        /// Like CreateObject, but the optional extra arguments are the strings sPath and sClone
        /// instead of a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispId(3)]
        object CreateObjectEx([In, MarshalAs(UnmanagedType.BStr)] string sCLSID, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sPath, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sClone);
        [System.Runtime.InteropServices.DispId(4)]
        void Save();
        [System.Runtime.InteropServices.DispId(5)]
        void Resync();
        /// <summary>
        /// Both accessors share DispId 8, as a COM property's get and put do. The value is a plain
        /// 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        int Changed { [System.Runtime.InteropServices.DispId(8)] get; [param: In][System.Runtime.InteropServices.DispId(8)] set; }
        /// <summary>
        /// IndexerName makes this C# indexer the COM property Path: session[obj] reads or writes a
        /// BSTR keyed by an object passed as IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Path")]
        [System.Runtime.InteropServices.DispId(9)]
        string this[[MarshalAs(UnmanagedType.IDispatch), In] object pObject] { [return: MarshalAs(UnmanagedType.BStr)][System.Runtime.InteropServices.DispId(9)] get; [param: MarshalAs(UnmanagedType.BStr), In][System.Runtime.InteropServices.DispId(9)] set; }
        /// <summary>
        /// Returns an ISession as an interface pointer rather than IDispatch, so the result is
        /// already typed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x17)]
        ISession Session { [return: MarshalAs(UnmanagedType.Interface)][System.Runtime.InteropServices.DispId(0x17)] get; }
        /// <summary>
        /// Like Session, NewRef returns a typed interface, IReference, for the object passed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(0x18)]
        IReference NewRef([MarshalAs(UnmanagedType.IDispatch), In] object pObject);
        /// <summary>
        /// Like CreateObject, with an extra int iROSaveMode placed before vWhere. Because vWhere
        /// stays last, it can still be omitted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispId(0x19)]
        object CreateObjectRO([In, MarshalAs(UnmanagedType.BStr)] string sCLSID, [In] int iROSaveMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);
        [System.Runtime.InteropServices.DispId(0x672)]
        void RemoveObject([MarshalAs(UnmanagedType.IDispatch), In] object pObject);
    }

    /// <summary>
    /// InterfaceType(1) is InterfaceIsIUnknown, so calls go through vtable slots only and the
    /// DispId takes no part in them.
    /// </summary>
    [ComImport, GuidAttribute("41B903E8-55F6-490A-93EE-C5475B8C184B"), TypeLibType(0x40), InterfaceType(1)]
    public interface ISessionable
    {
        [System.Runtime.InteropServices.DispId(0x37)]
        void RemoveObjectsFromSession();
    }

    /// <summary>
    /// IUnknown-only like ISessionable. State is read and written as IDispatch.
    /// </summary>
    [ComImport, InterfaceType(1), TypeLibType(0x40), GuidAttribute("190260C1-8862-40FE-979B-8BCC9028567C")]
    public interface IStateable
    {
        [System.Runtime.InteropServices.DispId(8)]
        object State { [return: MarshalAs(UnmanagedType.IDispatch)][System.Runtime.InteropServices.DispId(8)] get; [param: MarshalAs(UnmanagedType.IDispatch), In][System.Runtime.InteropServices.DispId(8)] set; }
    }

    /// <summary>
    /// SetParent takes an IUnknown, so any COM object may be passed, while the string arguments go
    /// as BSTRs.
    /// </summary>
    [ComImport, GuidAttribute("AD846033-E922-49F6-A077-12DB44CA22EE"), TypeLibType(4160)]
    public interface IStempel
    {
        /// <summary>
        /// Uses DispId 9, the same as IVerifiable.Verify.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        void Verify();
        [System.Runtime.InteropServices.DispId(0x3e8)]
        void UpdateInfo();
        [System.Runtime.InteropServices.DispId(0x3e9)]
        void UstawOpeModID([In] int Val);
        [System.Runtime.InteropServices.DispId(0x3ea)]
        void UstawOpeZalID([In] int Val);
        [System.Runtime.InteropServices.DispId(0x3eb)]
        void SetParent([MarshalAs(UnmanagedType.IUnknown)] object newVal);
        [System.Runtime.InteropServices.DispId(0x3ec)]
        void RejestrOperacjiDodaj(int typOperacji, [MarshalAs(UnmanagedType.BStr)] string Opis);
        [System.Runtime.InteropServices.DispId(0x3ed)]
        void RejestrOperacjiOznaczDelete();
        [System.Runtime.InteropServices.DispId(0x3ee)]
        void RejestrOperacjiUstawTyp(int typOperacji);
        [System.Runtime.InteropServices.DispId(0x3ef)]
        void RejestrOperacjiUstawOpis([MarshalAs(UnmanagedType.BStr)] string Opis);
        [System.Runtime.InteropServices.DispId(0x3f0)]
        void RejestrOperacjiUstawNazwe([MarshalAs(UnmanagedType.BStr)] string Opis);
    }

    [GuidAttribute("29EF7D8B-5A30-49BB-928F-2A5C3A2D99DA"), TypeLibType(4160), ComImport]
    public interface ITransactionOpt
    {
        [System.Runtime.InteropServices.DispId(1)]
        void SetAbort();
        [System.Runtime.InteropServices.DispId(2)]
        void SetComplete();
    }

    [ComImport, InterfaceType(1), GuidAttribute("65A1AFAF-B872-4AF0-94BD-C3BAFAAFEBC5"), TypeLibType(0x40)]
    public interface IVerifiable
    {
        [System.Runtime.InteropServices.DispId(9)]
        void Verify();
    }

    /// <summary>
    /// The values 1, 2 and 4 are separate bits, but the enum has no [Flags]. The numbers are what
    /// the server sees, so they must not be renumbered.
    /// </summary>
    public enum InitializeType
    {
        initChangeRS = 4,
        initClone = 2,
        initNormal = 1
    }

    public enum KeyManagerConnectionStatus
    {
        KeyManagerConnectionStatus_AuthFailied = 1,
        KeyManagerConnectionStatus_CustomUser = 5,
        KeyManagerConnectionStatus_DefaultUser = 6,
        /// <summary>
        /// NoConnection is 0, so an unassigned field of this type reads as NoConnection.
        /// </summary>
        KeyManagerConnectionStatus_NoConnection = 0,
        KeyManagerConnectionStatus_NT = 2,
        KeyManagerConnectionStatus_OptimaCustomDBUser = 3,
        KeyManagerConnectionStatus_OptimaDBUser = 4
    }

    public enum KeyManagerSaveCredentialStatus
    {
        KeyManagerSaveCredentialStatus_AuthFailied = 1,
        KeyManagerSaveCredentialStatus_NoExecGrant = 2,
        /// <summary>
        /// OK is 0, so default(KeyManagerSaveCredentialStatus) reads as OK even when no save was
        /// attempted.
        /// </summary>
        KeyManagerSaveCredentialStatus_OK = 0
    }

    /// <summary>
    /// A COM-imported creatable class: new LinkCollectionClass() asks COM for the object by the
    /// class Guid, and every extern member below is forwarded to it. The public virtual members
    /// carry DispIds. The explicit ICollection and IAdoCollection implementations give those
    /// interfaces their own slots.
    /// </summary>
    [GuidAttribute("583CEC01-041F-4007-B259-0ABC41B45B96"), TypeLibType(2), ClassInterface(ClassInterfaceType.None), ComImport]
    public class LinkCollectionClass : RensaTo.IProvideClassInfo2, ILinkCollection, LinkCollection, RensaTo.IProvideClassInfo, ICollection, IAdoCollection
    {
        // Methods
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void Resync([In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.InteropServices.DispId(-4), System.Runtime.InteropServices.TypeLibFunc(1)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [System.Runtime.InteropServices.DispId(0x34)]
        public virtual extern void Reload();
        [System.Runtime.InteropServices.DispId(0x33)]
        public virtual extern void DeleteSoft([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        [System.Runtime.InteropServices.DispId(0x37)]
        public virtual extern void RemoveObjectsFromSession();
        [System.Runtime.InteropServices.DispId(0x38)]
        public virtual extern void RemoveObjectFromSession([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ICollection0000);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern object AddNew([In, Optional, MarshalAs(UnmanagedType.Struct)] object vClone);
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        [return: MarshalAs(UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispId(11), System.Runtime.CompilerServices.SpecialName]
        public virtual extern object get_Bookmark([In, MarshalAs(UnmanagedType.Struct)] object vObject);
        /// <summary>
        /// Calls made through an ICollection reference land here, not on the public GetEnumerator
        /// above.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.InteropServices.TypeLibFunc(1)]
        extern System.Collections.IEnumerator MelnoRio.ICollection.GetEnumerator();
        /// <summary>
        /// The indexer and Count exist only as explicit implementations, so a caller needs an
        /// ICollection or IAdoCollection reference to use them.
        /// </summary>
        extern object MelnoRio.ICollection.this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        extern int MelnoRio.ICollection.Count { get; }
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object MelnoRio.ICollection.AddNew([In, Optional, MarshalAs(UnmanagedType.Struct)] object vClone);
        extern void MelnoRio.ICollection.Delete([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        extern void MelnoRio.ICollection.Resync([In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);
        extern ISession MelnoRio.ICollection.Session { [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern void MelnoRio.ICollection.RemoveObjectsFromSession();
        extern void MelnoRio.ICollection.RemoveObjectFromSession([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);
        /// <summary>
        /// The IAdoCollection set repeats ICollection's members and adds DeleteSoft and Reload. The
        /// two interfaces are unrelated, so each has its own implementation.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.InteropServices.TypeLibFunc(1)]
        extern System.Collections.IEnumerator MelnoRio.IAdoCollection.GetEnumerator();
        extern object MelnoRio.IAdoCollection.this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        extern int MelnoRio.IAdoCollection.Count { get; }
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object MelnoRio.IAdoCollection.AddNew([In, Optional, MarshalAs(UnmanagedType.Struct)] object vClone);
        extern void MelnoRio.IAdoCollection.Delete([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        extern void MelnoRio.IAdoCollection.Resync([In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);
        extern ISession MelnoRio.IAdoCollection.Session { [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern void MelnoRio.IAdoCollection.RemoveObjectsFromSession();
        extern void MelnoRio.IAdoCollection.RemoveObjectFromSession([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);
        extern void MelnoRio.IAdoCollection.DeleteSoft([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        extern void MelnoRio.IAdoCollection.Reload();
        /// <summary>
        /// IProvideClassInfo2 member: TypeToTypeInfoMarshaler turns the server's ITypeInfo into a
        /// System.Type.
        /// </summary>
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(TypeToTypeInfoMarshaler)), Out] out Type ppTI);
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(TypeToTypeInfoMarshaler)), Out] out Type ppTI);
        /// <summary>
        /// dwGuidKind selects which Guid the server writes to pGUID, following the OLE
        /// IProvideClassInfo2 contract.
        /// </summary>
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
    }
}
