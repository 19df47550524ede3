using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.order']/class[@name='OrderStateKt']"
	public sealed partial class OrderStateKt : global::Java.Lang.Object {
	}
}
