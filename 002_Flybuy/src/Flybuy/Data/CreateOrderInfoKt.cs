using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.order']/class[@name='CreateOrderInfoKt']"
	public sealed partial class CreateOrderInfoKt : global::Java.Lang.Object {
	}
}
