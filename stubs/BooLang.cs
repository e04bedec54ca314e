// A small working replacement for Boo.Lang, the runtime of the UnityScript compiler: the one member that
// the scripts call. NuGet serves no Boo.Lang.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, System.Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value))
                return value;
            return System.Convert.ChangeType(value, toType);
        }
    }
}
