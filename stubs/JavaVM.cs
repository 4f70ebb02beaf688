// Stand-in for the Java VM behind Java.Interop. Java objects and classes live in a table and are reached
// by their handle. A class is found by its JNI name among the Java-side classes of this assembly, whose
// namespaces are their Java packages; a method by its name and its JNI signature.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Java.Interop
{
    public static class JavaVM
    {
        private static readonly ConcurrentDictionary<IntPtr, object> objects = new ConcurrentDictionary<IntPtr, object>();
        private static long lastHandle;

        // The Java-side object (or the Java class, as its Type) that a handle stands for; null for a null reference.
        public static object Resolve(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            object value;
            if (!objects.TryGetValue(handle, out value))
            {
                throw new ArgumentException("No Java object has the handle " + handle + ".", nameof(handle));
            }
            return value;
        }

        internal static IntPtr NewReference(object value)
        {
            IntPtr handle = new IntPtr(Interlocked.Increment(ref lastHandle));
            objects[handle] = value;
            return handle;
        }

        internal static IntPtr FindClass(string name)
        {
            Type javaClass = typeof(JavaVM).Assembly.GetType(name.Replace('/', '.'));
            if (javaClass == null)
            {
                throw new TypeLoadException("Java class not found: " + name);
            }
            return NewReference(javaClass);
        }

        // A constructor is named ".ctor"; any other name is a static method.
        internal static MethodBase GetMethod(Type javaClass, string name, string signature)
        {
            MethodBase[] candidates = name == ".ctor" ? javaClass.GetConstructors() : javaClass.GetMethods(BindingFlags.Public | BindingFlags.Static);
            MethodBase method = candidates.FirstOrDefault(candidate => candidate.Name == name && Signature(candidate) == signature);
            if (method == null)
            {
                throw new MissingMethodException(javaClass.FullName.Replace('.', '/') + "." + name + signature);
            }
            return method;
        }

        // Reads as many arguments as the method takes and resolves each from its handle.
        internal static unsafe object[] Arguments(MethodBase method, JniArgumentValue* parameters)
        {
            object[] arguments = new object[method.GetParameters().Length];
            for (int i = 0; i < arguments.Length; i++)
            {
                arguments[i] = Resolve(parameters[i].Reference);
            }
            return arguments;
        }

        private static string Signature(MethodBase method)
        {
            MethodInfo info = method as MethodInfo;
            return "(" + string.Concat(method.GetParameters().Select(parameter => Descriptor(parameter.ParameterType))) + ")"
                + Descriptor(info == null ? typeof(void) : info.ReturnType);
        }

        private static string Descriptor(Type type)
        {
            if (type == typeof(void))
            {
                return "V";
            }
            if (type == typeof(int))
            {
                return "I";
            }
            return "L" + type.FullName.Replace('.', '/') + ";";
        }
    }
}
