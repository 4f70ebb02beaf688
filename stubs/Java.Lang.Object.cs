// Stand-in for Java.Lang.Object of Mono.Android: a managed peer that holds the handle of its Java-side object.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public abstract class Object
    {
        protected Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public abstract JniPeerMembers JniPeerMembers { get; }

        protected virtual IntPtr ThresholdClass
        {
            get { return JniPeerMembers.JniPeerType.PeerReference.Handle; }
        }

        protected virtual Type ThresholdType
        {
            get { return JniPeerMembers.ManagedPeerType; }
        }

        // The stand-in's handles are not counted references, so ownership changes nothing.
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }
    }
}
