// Stand-in for the obfuscator's runtime token resolver (h97Vwon3AmixSPldKxt.HandleResolver): turns a type
// token of the calling assembly into its handle.
using System.Reflection;
using System.Runtime.CompilerServices;

namespace h97Vwon3AmixSPldKxt
{
    public static class HandleResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.RuntimeTypeHandle W6RYH8Xqk2XLF(int token)
        {
            return Assembly.GetCallingAssembly().ManifestModule.ResolveType(token).TypeHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return Assembly.GetCallingAssembly().ManifestModule.ResolveType(token).TypeHandle;
        }
    }
}
