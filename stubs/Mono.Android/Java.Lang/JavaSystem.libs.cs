// Stand-in for Java.Lang.JavaSystem (part used by the libraries 004-012). Native libraries are
// loaded by the .NET runtime at the first P/Invoke here, so LoadLibrary has nothing to do.
namespace Java.Lang
{
    public sealed partial class JavaSystem : Object
    {
        public static void LoadLibrary(string libname)
        {
        }
    }
}
