/*
 * Declares managed views of a COM scripting component so that .NET code can call it. The
 * interface's method order and dispatch IDs must match the component's type library, and the
 * creatable class is bound to the component's class GUID. Calls on either go through COM interop,
 * which converts strings to BSTRs and results to VARIANTs.
 */
namespace MelnoRio
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("D5692C4B-B22F-4F19-801E-300F934755C4")]
    [ComImport()]
    [TypeLibType(4160)]
    public interface IScriptControlWrapper
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void AddObject([In()][MarshalAs(UnmanagedType.BStr)] string sName, [In()][MarshalAs(UnmanagedType.IDispatch)] object pObj, [In()] bool bAddMembers);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Eval([In()][MarshalAs(UnmanagedType.BStr)] string sExpr);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void AddCode([In()][MarshalAs(UnmanagedType.BStr)] string sCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void ExecuteStatement([In()][MarshalAs(UnmanagedType.BStr)] string sCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Reset();
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F9F9DDD9-B43F-4965-9EDD-7ADB47E25402")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ScriptControlWrapperClass : IScriptControlWrapper, ScriptControlWrapper, RensaTo.ISupportErrorInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void AddObject([In()][MarshalAs(UnmanagedType.BStr)] string sName, [In()][MarshalAs(UnmanagedType.IDispatch)] object pObj, [In()] bool bAddMembers);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Eval([In()][MarshalAs(UnmanagedType.BStr)] string sExpr);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void AddCode([In()][MarshalAs(UnmanagedType.BStr)] string sCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void ExecuteStatement([In()][MarshalAs(UnmanagedType.BStr)] string sCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Reset();
        
        /// <summary>
        /// riid is passed by reference, so the GUID goes to the native side as a pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In()] ref System.Guid riid);
    }
}
