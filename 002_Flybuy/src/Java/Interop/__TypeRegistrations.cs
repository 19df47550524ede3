/*
 * Tells the binding runtime which managed type to use for each Java class in five Java packages.
 * RegisterPackages gives TypeManager an array of package names and a parallel array of lookup
 * delegates. When the runtime needs the managed type for a Java class in one of those packages, it
 * calls the matching delegate with the class's JNI name. Each delegate builds its package's
 * "javaName:ManagedName" table on first use, caches it in a static field and passes it to Lookup.
 * Lookup resolves the managed name to a Type, or returns null.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Only static members; the class is never instantiated here.
	/// </summary>
	internal class __TypeRegistrations {
		/// <summary>
		/// One cached table per package; each stays null until the first lookup for that package
		/// builds it.
		/// </summary>
		static string []package_com_belderel_flybuy_sdk_mappings;
		static string []package_com_belderel_flybuy_sdk_data_common_mappings;
		static string []package_com_belderel_flybuy_sdk_data_customer_mappings;
		static string []package_com_belderel_flybuy_sdk_data_order_mappings;
		static string []package_com_belderel_flybuy_sdk_data_room_domain_mappings;

		/// <summary>
		/// Registration is the only path by which the lookup delegates below are reached; nothing
		/// else in this class calls them.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The two arrays are matched by index: the Nth package name is served by the Nth
			// delegate. Reordering one array without the other would send classes to the wrong
			// table.
			TypeManager.RegisterPackages (
				new string[] {"com/belderel/flybuy/sdk","com/belderel/flybuy/sdk/data/common","com/belderel/flybuy/sdk/data/customer","com/belderel/flybuy/sdk/data/order","com/belderel/flybuy/sdk/data/room/domain"},
				new global::System.Converter<string, Type>[] {new global::System.Converter<string, Type> (lookup_com_belderel_flybuy_sdk_package),new global::System.Converter<string, Type> (lookup_com_belderel_flybuy_sdk_data_common_package),new global::System.Converter<string, Type> (lookup_com_belderel_flybuy_sdk_data_customer_package),new global::System.Converter<string, Type> (lookup_com_belderel_flybuy_sdk_data_order_package),new global::System.Converter<string, Type> (lookup_com_belderel_flybuy_sdk_data_room_domain_package)}
			);
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			// Gives the managed type name paired with javaType in mappings, or null when the class
			// has no entry.
			var n = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java class yields null rather than an exception.
			if (n == null)
				return null;
			// With no assembly part in the name, Type.GetType searches the calling assembly and
			// the core library, and returns null if the type is not found.
			return global::System.Type.GetType (n);
		}

		static global::System.Type lookup_com_belderel_flybuy_sdk_package (string klass)
		{
			// Reads the cache once into a local. If two threads race here, each may build its own
			// array; the entries are the same either way.
			string[] mappings = package_com_belderel_flybuy_sdk_mappings;
			if (mappings == null) {
				// Fills the cache and the local in one expression, so this call uses the array it
				// just built. Example: the JNI name of FlyBuy matches the entry ending
				// ":Flybuy.FlyBuy", so Lookup returns the FlyBuy type.
				package_com_belderel_flybuy_sdk_mappings = mappings = new string [] {
					"com/belderel/flybuy/sdk/BuildConfig:Flybuy.BuildConfig",
					"com/belderel/flybuy/sdk/FlyBuy:Flybuy.FlyBuy",
					"com/belderel/flybuy/sdk/FlyBuyApplication:Flybuy.FlyBuyApplication",
				};
			}
			// The class name is passed unchanged; matching happens against the table entries.
			return Lookup (mappings, klass);
		}

		static global::System.Type lookup_com_belderel_flybuy_sdk_data_common_package (string klass)
		{
			// Same lazy caching, for the data classes holding ApiExtensionsKt and the error and
			// pagination types.
			string[] mappings = package_com_belderel_flybuy_sdk_data_common_mappings;
			if (mappings == null) {
				package_com_belderel_flybuy_sdk_data_common_mappings = mappings = new string [] {
					"com/belderel/flybuy/sdk/data/common/ApiExtensionsKt:Flybuy.Data.ApiExtensionsKt",
					"com/belderel/flybuy/sdk/data/common/Pagination:Flybuy.Data.Pagination",
					"com/belderel/flybuy/sdk/data/common/PaginationKt:Flybuy.Data.PaginationKt",
					"com/belderel/flybuy/sdk/data/common/SdkError:Flybuy.Data.SdkError",
					"com/belderel/flybuy/sdk/data/common/SdkErrorKt:Flybuy.Data.SdkErrorKt",
				};
			}
			// Returns null for a class of this package that has no entry.
			return Lookup (mappings, klass);
		}

		static global::System.Type lookup_com_belderel_flybuy_sdk_data_customer_package (string klass)
		{
			// Nested Java classes, marked by $ in the JNI name, have entries of their own in this
			// table.
			string[] mappings = package_com_belderel_flybuy_sdk_data_customer_mappings;
			if (mappings == null) {
				package_com_belderel_flybuy_sdk_data_customer_mappings = mappings = new string [] {
					"com/belderel/flybuy/sdk/data/customer/CustomerConsent:Flybuy.Data.CustomerConsent",
					"com/belderel/flybuy/sdk/data/customer/CustomerInfo:Flybuy.Data.CustomerInfo",
					"com/belderel/flybuy/sdk/data/customer/CustomerInfoKt:Flybuy.Data.CustomerInfoKt",
					"com/belderel/flybuy/sdk/data/customer/CustomerState:Flybuy.Data.CustomerState",
					"com/belderel/flybuy/sdk/data/customer/CustomerStateKt:Flybuy.Data.CustomerStateKt",
					"com/belderel/flybuy/sdk/data/customer/CustomerStateKt$WhenMappings:Flybuy.Data.CustomerStateKt/WhenMappings",
					"com/belderel/flybuy/sdk/data/customer/LoginInfo:Flybuy.Data.LoginInfo",
					"com/belderel/flybuy/sdk/data/customer/LoginInfoKt:Flybuy.Data.LoginInfoKt",
				};
			}
			// Resolves customer-package classes the same way as the other packages.
			return Lookup (mappings, klass);
		}

		static global::System.Type lookup_com_belderel_flybuy_sdk_data_order_package (string klass)
		{
			// Largest table, with ten entries, covering the order classes and their nested mapping
			// classes.
			string[] mappings = package_com_belderel_flybuy_sdk_data_order_mappings;
			if (mappings == null) {
				package_com_belderel_flybuy_sdk_data_order_mappings = mappings = new string [] {
					"com/belderel/flybuy/sdk/data/order/CreateOrderInfo:Flybuy.Data.CreateOrderInfo",
					"com/belderel/flybuy/sdk/data/order/CreateOrderInfoKt:Flybuy.Data.CreateOrderInfoKt",
					"com/belderel/flybuy/sdk/data/order/LocalOrdersDataStoreKt:Flybuy.Data.LocalOrdersDataStoreKt",
					"com/belderel/flybuy/sdk/data/order/OrderEventInfoKt:Flybuy.Data.OrderEventInfoKt",
					"com/belderel/flybuy/sdk/data/order/OrderEventTypeKt:Flybuy.Data.OrderEventTypeKt",
					"com/belderel/flybuy/sdk/data/order/OrderEventTypeKt$WhenMappings:Flybuy.Data.OrderEventTypeKt/WhenMappings",
					"com/belderel/flybuy/sdk/data/order/OrderExtensionsKt:Flybuy.Data.OrderExtensionsKt",
					"com/belderel/flybuy/sdk/data/order/OrderState:Flybuy.Data.OrderState",
					"com/belderel/flybuy/sdk/data/order/OrderStateKt:Flybuy.Data.OrderStateKt",
					"com/belderel/flybuy/sdk/data/order/OrderStateKt$WhenMappings:Flybuy.Data.OrderStateKt/WhenMappings",
				};
			}
			// Unknown order classes fall through to null.
			return Lookup (mappings, klass);
		}

		static global::System.Type lookup_com_belderel_flybuy_sdk_data_room_domain_package (string klass)
		{
			// Table for the domain classes such as Customer, Order and Site, built on first use.
			string[] mappings = package_com_belderel_flybuy_sdk_data_room_domain_mappings;
			if (mappings == null) {
				package_com_belderel_flybuy_sdk_data_room_domain_mappings = mappings = new string [] {
					"com/belderel/flybuy/sdk/data/room/domain/BeaconRegion:Flybuy.Data.BeaconRegion",
					"com/belderel/flybuy/sdk/data/room/domain/Customer:Flybuy.Data.Customer",
					"com/belderel/flybuy/sdk/data/room/domain/Order:Flybuy.Data.Order",
					"com/belderel/flybuy/sdk/data/room/domain/OrderAndBeaconRegions:Flybuy.Data.OrderAndBeaconRegions",
					"com/belderel/flybuy/sdk/data/room/domain/OrderKt:Flybuy.Data.OrderKt",
					"com/belderel/flybuy/sdk/data/room/domain/PickupWindow:Flybuy.Data.PickupWindow",
					"com/belderel/flybuy/sdk/data/room/domain/PickupWindowKt:Flybuy.Data.PickupWindowKt",
					"com/belderel/flybuy/sdk/data/room/domain/Site:Flybuy.Data.Site",
				};
			}
			// Shares Lookup with the other packages, so resolution rules are identical for all
			// five.
			return Lookup (mappings, klass);
		}
	}
}
