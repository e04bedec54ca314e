// A small working replacement for UnityScript.Lang, the runtime of Unity's JavaScript: the late-bound call
// that the scripts make on values typed as Object. NuGet serves no UnityScript.Lang.
namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static object Invoke(object target, string name, object[] args, System.Type scriptBaseType)
        {
            foreach (System.Reflection.MethodInfo method in target.GetType().GetMethods())
            {
                System.Reflection.ParameterInfo[] parameters = method.GetParameters();
                if (method.Name != name || method.IsGenericMethodDefinition || parameters.Length != args.Length)
                    continue;
                bool fits = true;
                for (int i = 0; i < args.Length; i++)
                    fits = fits && (args[i] == null ? !parameters[i].ParameterType.IsValueType : parameters[i].ParameterType.IsInstanceOfType(args[i]));
                if (fits)
                    return method.Invoke(target, args);
            }
            throw new System.MissingMethodException(target.GetType().Name, name);
        }
    }
}
