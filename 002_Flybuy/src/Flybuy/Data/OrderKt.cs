using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='OrderKt']"
	public sealed partial class OrderKt : global::Java.Lang.Object {
	}
}
