using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='PickupWindowKt']"
	public sealed partial class PickupWindowKt : global::Java.Lang.Object {
	}
}
