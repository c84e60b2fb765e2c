namespace Java.Interop {
	// Application developer extension point for Java.Lang.Object type mapping (via TypeManager).
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			// Both arrays are empty here, so no extra Java package mappings are registered.
			TypeManager.RegisterPackages(
					new string[] { /* KeepInSyncXamPackageNames */ },
					new global::System.Converter<string, global::System.Type>[] { /* KeepInSyncXamPackageMaps */ });
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java type with no mapping gives null instead of an attempted Type.GetType call.
			if (type is null)
				return null;
			return global::System.Type.GetType (type);
		}
	}
}
