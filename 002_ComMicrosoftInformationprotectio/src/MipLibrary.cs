/*
 * Exposes a Java class to .NET on Android as a managed wrapper, calling into it through JNI. Every
 * member routes through one shared peer-members object that caches the class reference and method
 * lookups. The public constructor creates a matching Java object, and the static Init passes an
 * Android Context to the Java side and returns its int result.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Microsoft.Informationprotection
{
    [Register("com/microsoft/informationprotection/MipLibrary", DoNotGenerateAcw = true)]
    public class MipLibrary : Java.Lang.Object
    {
        /// <summary>
        /// Keyed by the Java class name, so the class and method lookups below all resolve against
        /// that one Java type.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/microsoft/informationprotection/MipLibrary", typeof(MipLibrary));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
        /// of that handle.
        /// </summary>
        protected MipLibrary(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe MipLibrary()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string constructorSignature = "()V";

            // When a handle is already set, no second Java object is created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // Start creates the Java instance, the local reference is handed to this wrapper, and
            // only then does Finish complete construction against this peer.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(constructorSignature, GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(constructorSignature, this, null);
        }

        [Register("Init", "(Landroid/content/Context;)I", "")]
        public static unsafe int Init(Android.Content.Context context)
        {
            const string methodId = "Init.(Landroid/content/Context;)I";

            try
            {
                JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
                // A null context is sent as a null Java reference (IntPtr.Zero).
                arguments[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // The method id pairs the Java name with its JNI signature: one Context argument,
                // int return.
                return _members.StaticMethods.InvokeInt32Method(methodId, arguments);
            }
            finally
            {
                // Keeps context reachable until the call returns, so its handle stays valid during
                // the JNI call.
                GC.KeepAlive(context);
            }
        }
    }
}
