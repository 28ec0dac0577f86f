/*
 * Fills each public field of a type, found in the manifest module by its row number, with a
 * delegate to a method resolved from a token derived from that field's own metadata token. The
 * static constructor runs the startup hook and caches the manifest module of the assembly holding
 * a type found by token, and BindDelegates relies on that cached module. Most reflection steps sit
 * in small non-inlined helpers that take and return object and cast inside, so BindDelegates
 * passes loosely typed values between them.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Drawing.Printing;
using System.Reflection;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
namespace DelegateBinding
{
    internal partial class DelegateBinder
    {
        /// <summary>
        /// Set once in the static constructor and cast back to Module by the helpers, so it must
        /// hold a module before any binding call.
        /// </summary>
        internal static object ManagedModule;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       
        internal static void BindDelegates( int typemdt) 
        {
          // Adding 0x02000000 (33554432) turns a TypeDef row number into a full metadata token, so
          // typemdt 5 gives 0x02000005; GetFields with no flags returns only public fields.
          Type type = ResolveType2(ManagedModule, 33554432 + typemdt);
        FieldInfo[] fields = type.GetFields();
        for (int i = 0; i < fields.Length; i++)
        {
          
          FieldInfo fieldInfo = fields[i];
          // A field token (table 0x04) plus 0x06000000 lands in table 0x0A with the same row, so
          // 0x04000005 becomes 0x0A000005; the resolved method's signature must match the field's
          // delegate type or CreateDelegate throws.
          Delegate value = (Delegate)CreateDelegate(fieldInfo.FieldType, ResolveMethod2(ManagedModule, GetMetadataToken(fieldInfo) + 100663296));
          // A null target means only static fields can be set this way.
          SetFieldValue(fieldInfo, null, value);
        }
        }
        internal delegate void ObjectHandler( object o) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DelegateBinder() 
        {
InitializeRuntime();
} 
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static DelegateBinder()

    {

InitializeRuntime();

            // Later row numbers are resolved against the manifest module of the assembly that
            // defines the type found by this token.
            ManagedModule = GetManifestModule(GetTypeFromHandle(GetTypeHandle(33554617)).Assembly);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static Type ResolveType2(object e, int o)
{
            return ((Module)e).ResolveType(o);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetMetadataToken(object e)
{
            return ((MemberInfo)e).MetadataToken;
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ResolveMethod2(object e, int o)
{
            return ((Module)e).ResolveMethod(o);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CreateDelegate(Type e, object o)
{
            return Delegate.CreateDelegate(e, (MethodInfo)o);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFieldValue(object e, object o, object p)
{
            ((FieldInfo)e).SetValue(o, p);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeRuntime()
{
            Startup2.StartupHelper.t5eYH85z25HFt();
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static RuntimeTypeHandle GetTypeHandle(int token)
{
            return h97Vwon3AmixSPldKxt.HandleResolver.W6RYH8Xqk2XLF(token);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
{
            return Type.GetTypeFromHandle(e);
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetManifestModule(object e)
{
            return ((Assembly)e).ManifestModule;
        }
    }
}
