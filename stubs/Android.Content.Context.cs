// Stand-in for Android.Content.Context of Mono.Android, and for the Java-side class android.content.Context
// that it binds: a Context can be created and has a Java-side object and a handle.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("android/content/Context", typeof(Context));

        public unsafe Context()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }
    }
}

namespace android.content
{
    public class Context
    {
    }
}
