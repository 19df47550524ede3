/*
 * Wraps a Java class for which no members are exposed here, only the JNI plumbing that lets the
 * runtime wrap an instance when Java returns one.
 */
using System;
using Android.Runtime;

namespace Com.Belderel.Flybuy.Sdk.Data.Room
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConvertersKt']"
    [global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/data/room/RoomConvertersKt", DoNotGenerateAcw = true)]
    public sealed class RoomConvertersKt : global::Java.Lang.Object
    {
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/belderel/flybuy/sdk/data/room/RoomConvertersKt", typeof(RoomConvertersKt));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The only constructor is internal and wraps an existing handle, so managed code cannot
        /// create a new Java instance through this type.
        /// </summary>
        internal RoomConvertersKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
