// Stand-in for Android.Runtime of Mono.Android: only what MipLibrary.cs uses.
using System;
using Java.Interop;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method)]
    public sealed class RegisterAttribute : Attribute
    {
        /// <summary>
        /// Arguments are dropped here, while Mono.Android's RegisterAttribute keeps them as Name,
        /// Signature and Connector.
        /// </summary>
        public RegisterAttribute(string name)
        {
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
        }

        public bool DoNotGenerateAcw { get; set; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType)
            : base(jniPeerTypeName, managedPeerType)
        {
        }
    }
}
