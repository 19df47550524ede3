/*
 * Wraps Java model classes so managed code can build them and read their values: AppResponse holds
 * an AppData, AppData holds an AppUpgrade, and AppUpgrade carries a Boolean and three strings,
 * while Beacon and BeaconRegion carry UUID, major/minor and, for Beacon, distance and signal
 * readings. Each class keeps one static JniPeerMembers that binds it to its Java class and
 * resolves methods by name plus JNI signature. Property getters and Component/Copy methods call
 * the Java method directly and wrap the returned reference. Constructors create the Java object
 * first, then bind this wrapper to its handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Api.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppData']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/AppData", DoNotGenerateAcw=true)]
	public sealed class AppData : global::Java.Lang.Object {
		/// <java-name>
		/// getUpgrade
		/// </java-name>
		public unsafe global::Com.Belderel.Flybuy.Api.Model.AppUpgrade Upgrade {
			// The Register attribute maps this getter to the Java method getUpgrade with the JNI
			// signature that takes no arguments and returns an AppUpgrade, so the binding runtime
			// can match managed and Java members.
			[Register ("getUpgrade", "()Lcom/belderel/flybuy/api/model/AppUpgrade;", "")]
			get {
				// The id is the Java method name, a dot, then its JNI signature; _members uses
				// this exact text to find the method, so a mismatch with the Java class makes the
				// lookup fail at call time.
				const string __id = "getUpgrade.()Lcom/belderel/flybuy/api/model/AppUpgrade;";
				try {
					// A nonvirtual call runs the method declared on this Java class itself; null
					// is passed as the argument list because the getter takes no parameters.
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local JNI reference to the wrapper, so nothing
					// here has to delete it; a null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.AppUpgrade> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static and shared by every AppData instance: it holds the Java class for the name given
		/// here and caches method lookups keyed by the id strings used below, so that name must
		/// match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/AppData", typeof (AppData));

		/// <summary>
		/// Exposes the raw Java class handle that _members resolved, hiding the base member of the
		/// same name so that this type reports its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so base-level calls resolve against this
		/// Java class rather than a parent.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base which Java class this wrapper stands for when it decides how calls and
		/// lookups are routed.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Pairs with ThresholdClass by giving the managed type that matches that Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object from its raw handle; transfer says whether the wrapper
		/// takes over that reference, and this is the path used when a Java result is turned into
		/// an AppData.
		/// </summary>
		internal AppData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppData']/constructor[@name='AppData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AppData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, a Java object already exists for this wrapper, so
			// the constructor stops rather than create a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance obtains the new Java object for the no-argument signature
				// "()V"; SetHandle then binds it to this wrapper and takes ownership of the local
				// reference, and FinishCreateInstance completes construction against the bound
				// instance, so it must come after SetHandle.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppData']/constructor[@name='AppData' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.AppUpgrade']]"
		[Register (".ctor", "(Lcom/belderel/flybuy/api/model/AppUpgrade;)V", "")]
		public unsafe AppData (global::Com.Belderel.Flybuy.Api.Model.AppUpgrade upgrade) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the parameterless constructor when a Java object is already
			// bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Argument slots live on the stack only for this call; one slot per Java
				// parameter, here one for upgrade.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null upgrade becomes a zero handle, which reaches Java as null; otherwise the
				// wrapper's own handle is passed and stays owned by upgrade.
				__args [0] = new JniArgumentValue ((upgrade == null) ? IntPtr.Zero : ((global::Java.Lang.Object) upgrade).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/belderel/flybuy/api/model/AppUpgrade;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The same argument array and signature go to both steps, so the start and finish
				// calls refer to the same Java constructor.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/belderel/flybuy/api/model/AppUpgrade;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppData']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/belderel/flybuy/api/model/AppUpgrade;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.AppUpgrade Component1 ()
		{
			// Calls the Java component1 method, whose signature returns an AppUpgrade; the result
			// is wrapped the same way as in the Upgrade getter.
			const string __id = "component1.()Lcom/belderel/flybuy/api/model/AppUpgrade;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.AppUpgrade> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppData']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.AppUpgrade']]"
		[Register ("copy", "(Lcom/belderel/flybuy/api/model/AppUpgrade;)Lcom/belderel/flybuy/api/model/AppData;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.AppData Copy (global::Com.Belderel.Flybuy.Api.Model.AppUpgrade upgrade)
		{
			// The signature takes one AppUpgrade and returns an AppData, so the result is a
			// separate wrapper built from whatever object the Java copy method returns.
			const string __id = "copy.(Lcom/belderel/flybuy/api/model/AppUpgrade;)Lcom/belderel/flybuy/api/model/AppData;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null upgrade is passed to Java as null, the same rule as in the constructor.
				__args [0] = new JniArgumentValue ((upgrade == null) ? IntPtr.Zero : ((global::Java.Lang.Object) upgrade).Handle);
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned local reference is handed to a new wrapper lookup with
				// TransferLocalRef, so the caller receives a managed AppData and no reference is
				// left to free here.
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.AppData> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppResponse']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/AppResponse", DoNotGenerateAcw=true)]
	public sealed class AppResponse : global::Java.Lang.Object {
		/// <java-name>
		/// getData
		/// </java-name>
		public unsafe global::Com.Belderel.Flybuy.Api.Model.AppData Data {
			// Maps Data to the Java getData method, which takes no arguments and returns an
			// AppData.
			[Register ("getData", "()Lcom/belderel/flybuy/api/model/AppData;", "")]
			get {
				const string __id = "getData.()Lcom/belderel/flybuy/api/model/AppData;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converts the returned reference into an AppData wrapper and gives it the
					// local reference; a null result stays null.
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.AppData> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// AppResponse's own member table, shared by every instance and keyed to this Java class
		/// name; it is separate from AppData's table even though the code shape is the same.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/AppResponse", typeof (AppResponse));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java AppResponse, for example one returned from Copy, under the given
		/// ownership rule.
		/// </summary>
		internal AppResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppResponse']/constructor[@name='AppResponse' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AppResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Create, bind, then finish, in that order, because FinishCreateInstance works on
				// the instance that SetHandle has just attached.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppResponse']/constructor[@name='AppResponse' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.AppData']]"
		[Register (".ctor", "(Lcom/belderel/flybuy/api/model/AppData;)V", "")]
		public unsafe AppResponse (global::Com.Belderel.Flybuy.Api.Model.AppData data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The nested AppData is passed by its handle, or as Java null when data is null;
				// this wrapper does not take ownership of it.
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/belderel/flybuy/api/model/AppData;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/belderel/flybuy/api/model/AppData;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppResponse']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/belderel/flybuy/api/model/AppData;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.AppData Component1 ()
		{
			// Calls Java component1, declared to return an AppData; it takes no arguments, so null
			// is passed for the argument list.
			const string __id = "component1.()Lcom/belderel/flybuy/api/model/AppData;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.AppData> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppResponse']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.AppData']]"
		[Register ("copy", "(Lcom/belderel/flybuy/api/model/AppData;)Lcom/belderel/flybuy/api/model/AppResponse;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.AppResponse Copy (global::Com.Belderel.Flybuy.Api.Model.AppData data)
		{
			const string __id = "copy.(Lcom/belderel/flybuy/api/model/AppData;)Lcom/belderel/flybuy/api/model/AppResponse;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One stack slot holds the data argument for the call to Java copy.
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned AppResponse reference, passing ownership of the local
				// reference along with it.
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.AppResponse> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppUpgrade']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/AppUpgrade", DoNotGenerateAcw=true)]
	public sealed class AppUpgrade : global::Java.Lang.Object {
		/// <java-name>
		/// getMessage
		/// </java-name>
		public unsafe string Message {
			// Maps Message to Java getMessage, which returns a java.lang.String.
			[Register ("getMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMessage.()Ljava/lang/String;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// JNIEnv.GetString reads the Java String into a .NET string and, under
					// TransferLocalRef, takes care of the local reference; a null Java string
					// gives null.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// getRequired
		/// </java-name>
		public unsafe global::Java.Lang.Boolean Required {
			// Required is a boxed java.lang.Boolean rather than a bool, so it can be null; read
			// its value with BooleanValue after a null check.
			[Register ("getRequired", "()Ljava/lang/Boolean;", "")]
			get {
				const string __id = "getRequired.()Ljava/lang/Boolean;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wraps the Java Boolean object itself; the value is not unboxed here.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// getUrl
		/// </java-name>
		public unsafe string Url {
			[Register ("getUrl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Url is read through the same string conversion as Message, each call going
					// back to Java.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// getVersion
		/// </java-name>
		public unsafe string Version {
			[Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVersion.()Ljava/lang/String;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Version follows the same pattern; every read crosses into Java again,
					// because nothing is cached on the managed side.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Member table for AppUpgrade, caching the getters, component methods and copy by their id
		/// strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/AppUpgrade", typeof (AppUpgrade));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java AppUpgrade under the given ownership, the route taken when
		/// AppData's getters or Copy return one.
		/// </summary>
		internal AppUpgrade (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppUpgrade']/constructor[@name='AppUpgrade' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AppUpgrade () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppUpgrade']/constructor[@name='AppUpgrade' and count(parameter)=4 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe AppUpgrade (global::Java.Lang.Boolean required, string url, string version, string message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The four-argument constructor also stops if a handle is already present, before any
			// Java strings are allocated.
			if (Handle != IntPtr.Zero)
				return;

			// Each .NET string is copied into a new Java String local reference that this method
			// owns, unlike object arguments whose handles stay owned by their wrappers.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_version = JNIEnv.NewString (version);
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Slot order follows the JNI signature: Boolean first, then the three strings in
				// parameter order url, version, message; a null required is sent as Java null.
				__args [0] = new JniArgumentValue ((required == null) ? IntPtr.Zero : ((global::Java.Lang.Object) required).Handle);
				__args [1] = new JniArgumentValue (native_url);
				__args [2] = new JniArgumentValue (native_version);
				__args [3] = new JniArgumentValue (native_message);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance receives the same arguments, so the string references must
				// still be alive here, which is why they are freed only in the finally block.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The finally block releases the three string references even if construction
				// throws; the Java object holds its own references, so deleting these local ones
				// does not affect it.
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_version);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppUpgrade']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/Boolean;", "")]
		public unsafe global::Java.Lang.Boolean Component1 ()
		{
			// Calls Java component1, declared to return a Boolean, and wraps the object without
			// unboxing it, so null stays possible.
			const string __id = "component1.()Ljava/lang/Boolean;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppUpgrade']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			const string __id = "component2.()Ljava/lang/String;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Component2 to Component4 each return a java.lang.String converted into a .NET
				// string; which field each one reads is decided by the Java class, not here.
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppUpgrade']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppUpgrade']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string Component4 ()
		{
			const string __id = "component4.()Ljava/lang/String;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='AppUpgrade']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("copy", "(Ljava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/belderel/flybuy/api/model/AppUpgrade;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.AppUpgrade Copy (global::Java.Lang.Boolean required, string url, string version, string message)
		{
			// As in the constructor, the three strings become Java local references owned by this
			// method and are freed in finally.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_version = JNIEnv.NewString (version);
			IntPtr native_message = JNIEnv.NewString (message);
			const string __id = "copy.(Ljava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/belderel/flybuy/api/model/AppUpgrade;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Argument order must match the copy signature: Boolean, then url, version,
				// message.
				__args [0] = new JniArgumentValue ((required == null) ? IntPtr.Zero : ((global::Java.Lang.Object) required).Handle);
				__args [1] = new JniArgumentValue (native_url);
				__args [2] = new JniArgumentValue (native_version);
				__args [3] = new JniArgumentValue (native_message);
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The Java result is wrapped as a new managed AppUpgrade reference; the three
				// string references are still deleted afterwards in finally.
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.AppUpgrade> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_version);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='Beacon']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/Beacon", DoNotGenerateAcw=true)]
	public sealed class Beacon : global::Java.Lang.Object {
		/// <java-name>
		/// getDistance
		/// </java-name>
		public unsafe float Distance {
			// Distance is a primitive float ("()F"), so the value is returned directly with no
			// object wrapping or reference to release.
			[Register ("getDistance", "()F", "")]
			get {
				const string __id = "getDistance.()F";
				try {
					float __result = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
					return __result;
				} finally {
				}
			}
		}

		/// <java-name>
		/// getMajor
		/// </java-name>
		public unsafe uint Major {
			// Java returns a signed int ("()I") that the getter reinterprets as uint; in the
			// default unchecked context, a Java value of -1 reads as 4294967295, while 0 to
			// 2147483647 keep their value.
			[Register ("getMajor", "()I", "")]
			get {
				const string __id = "getMajor.()I";
				try {
					int __result = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return (uint) __result;
				} finally {
				}
			}
		}

		/// <java-name>
		/// getMinor
		/// </java-name>
		public unsafe uint Minor {
			[Register ("getMinor", "()I", "")]
			get {
				const string __id = "getMinor.()I";
				try {
					int __result = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					// Minor uses the same signed-to-unsigned reinterpretation as Major.
					return (uint) __result;
				} finally {
				}
			}
		}

		/// <java-name>
		/// getRssi
		/// </java-name>
		public unsafe float Rssi {
			// Rssi is another primitive float read, returned as is.
			[Register ("getRssi", "()F", "")]
			get {
				const string __id = "getRssi.()F";
				try {
					float __result = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
					return __result;
				} finally {
				}
			}
		}

		/// <java-name>
		/// getUuid
		/// </java-name>
		public unsafe global::Java.Util.UUID Uuid {
			// Uuid returns a Java UUID wrapper rather than a .NET Guid; callers that need text or
			// a Guid must convert it themselves.
			[Register ("getUuid", "()Ljava/util/UUID;", "")]
			get {
				const string __id = "getUuid.()Ljava/util/UUID;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Beacon's member table; the class exposes only getters, so all lookups here are for
		/// readers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/Beacon", typeof (Beacon));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, and it is internal, so Beacon instances can only wrap Java
		/// objects that already exist, such as those returned from Java calls.
		/// </summary>
		internal Beacon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='BeaconRegion']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/BeaconRegion", DoNotGenerateAcw=true)]
	public sealed class BeaconRegion : global::Java.Lang.Object {
		/// <java-name>
		/// getMajor
		/// </java-name>
		public unsafe global::Java.Lang.Integer Major {
			// Unlike Beacon, BeaconRegion's major and minor are boxed java.lang.Integer objects,
			// so either can be null; use IntValue after a null check to get the number.
			[Register ("getMajor", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getMajor.()Ljava/lang/Integer;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// getMinor
		/// </java-name>
		public unsafe global::Java.Lang.Integer Minor {
			[Register ("getMinor", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getMinor.()Ljava/lang/Integer;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// getUuid
		/// </java-name>
		public unsafe global::Java.Util.UUID Uuid {
			[Register ("getUuid", "()Ljava/util/UUID;", "")]
			get {
				const string __id = "getUuid.()Ljava/util/UUID;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Uuid here is also a Java UUID wrapper and may be null if the Java field is
					// null.
					return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// BeaconRegion's member table, holding its constructor, getters, component methods and
		/// copy.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/BeaconRegion", typeof (BeaconRegion));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java BeaconRegion under the given ownership, as used when Copy returns
		/// one.
		/// </summary>
		internal BeaconRegion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='BeaconRegion']/constructor[@name='BeaconRegion' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='java.lang.Integer']]"
		[Register (".ctor", "(Ljava/util/UUID;Ljava/lang/Integer;Ljava/lang/Integer;)V", "")]
		public unsafe BeaconRegion (global::Java.Util.UUID uuid, global::Java.Lang.Integer major, global::Java.Lang.Integer minor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops before building arguments when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Three slots in signature order uuid, major, minor; any null argument reaches
				// Java as null, so a region can be built with, for example, only a UUID and both
				// numbers null.
				__args [0] = new JniArgumentValue ((uuid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uuid).Handle);
				__args [1] = new JniArgumentValue ((major == null) ? IntPtr.Zero : ((global::Java.Lang.Object) major).Handle);
				__args [2] = new JniArgumentValue ((minor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) minor).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/UUID;Ljava/lang/Integer;Ljava/lang/Integer;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finish runs with the same signature and arguments once SetHandle has bound the
				// new object.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/UUID;Ljava/lang/Integer;Ljava/lang/Integer;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='BeaconRegion']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/util/UUID;", "")]
		public unsafe global::Java.Util.UUID Component1 ()
		{
			const string __id = "component1.()Ljava/util/UUID;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Calls Java component1, declared to return a UUID, and wraps the result.
				return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='BeaconRegion']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Ljava/lang/Integer;", "")]
		public unsafe global::Java.Lang.Integer Component2 ()
		{
			const string __id = "component2.()Ljava/lang/Integer;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Component2 and Component3 both return Integer objects that may be null; which of
				// major or minor each reads is decided by the Java class.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='BeaconRegion']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/lang/Integer;", "")]
		public unsafe global::Java.Lang.Integer Component3 ()
		{
			const string __id = "component3.()Ljava/lang/Integer;";
			try {
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='BeaconRegion']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='java.util.UUID'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='java.lang.Integer']]"
		[Register ("copy", "(Ljava/util/UUID;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/belderel/flybuy/api/model/BeaconRegion;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.BeaconRegion Copy (global::Java.Util.UUID uuid, global::Java.Lang.Integer major, global::Java.Lang.Integer minor)
		{
			const string __id = "copy.(Ljava/util/UUID;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/belderel/flybuy/api/model/BeaconRegion;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Copy builds its arguments the same way as the constructor, with null arguments
				// passed as Java null.
				__args [0] = new JniArgumentValue ((uuid == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uuid).Handle);
				__args [1] = new JniArgumentValue ((major == null) ? IntPtr.Zero : ((global::Java.Lang.Object) major).Handle);
				__args [2] = new JniArgumentValue ((minor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) minor).Handle);
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned BeaconRegion reference is wrapped with TransferLocalRef, so the
				// caller gets a managed object and this method frees nothing itself.
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.BeaconRegion> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
