// Stand-in for Java.Interop: only what MipLibrary.cs uses, running on the stand-in Java VM of JavaVM.cs.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        /// <summary>
        /// This constructor is internal and records no reference type, while Java.Interop's
        /// JniObjectReference can be built publicly and exposes a Type.
        /// </summary>
        internal JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        internal readonly IntPtr Reference;

        /// <summary>
        /// Only an object handle fits here, while Java.Interop's JniArgumentValue also carries
        /// primitive values such as int and bool.
        /// </summary>
        public JniArgumentValue(IntPtr value)
        {
            Reference = value;
        }
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            PeerReference = new JniObjectReference(JavaVM.FindClass(name));
        }

        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        private readonly string jniPeerTypeName;
        private JniType jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            this.jniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
        }

        // Found on first use, as the class is looked up by its JNI name only when a call needs it.
        public JniType JniPeerType
        {
            get { return jniPeerType ?? (jniPeerType = new JniType(jniPeerTypeName)); }
        }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        internal Type JavaClass
        {
            get { return (Type)JavaVM.Resolve(JniPeerType.PeerReference.Handle); }
        }
    }

    public sealed class JniInstanceMethods
    {
        private readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        // Allocates the Java object; FinishCreateInstance runs its constructor.
        public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            Type javaClass = members.JavaClass;
            JavaVM.GetMethod(javaClass, ".ctor", constructorSignature);
            return new JniObjectReference(JavaVM.NewReference(RuntimeHelpers.GetUninitializedObject(javaClass)));
        }

        public unsafe void FinishCreateInstance(string constructorSignature, Java.Lang.Object self, JniArgumentValue* parameters)
        {
            MethodBase constructor = JavaVM.GetMethod(members.JavaClass, ".ctor", constructorSignature);
            constructor.Invoke(JavaVM.Resolve(self.Handle), JavaVM.Arguments(constructor, parameters));
        }
    }

    public sealed class JniStaticMethods
    {
        private readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters)
        {
            int dot = encodedMember.IndexOf('.');
            MethodBase method = JavaVM.GetMethod(members.JavaClass, encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1));
            return (int)method.Invoke(null, JavaVM.Arguments(method, parameters));
        }
    }
}
