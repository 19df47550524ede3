/*
 * Hands TypeManager this assembly's Java-package-to-type tables, which are empty here, and
 * resolves Java type names through such tables.
 */
#pragma warning disable 1591

using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[] {
				},
				new Converter<string, Type> [] {
				}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return Type.GetType (t);
		}
	}
}
