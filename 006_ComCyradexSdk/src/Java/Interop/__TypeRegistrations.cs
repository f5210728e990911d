/*
 * Registers one Java package prefix with TypeManager, paired with a converter that maps Java class
 * names in that package to .NET types. The converter looks names up in a table of
 * "javaName:managedName" entries that is built on first use.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{ "com/cyradex/sdk/aidl" },
					new Converter <string, Type>[]{ lookup_com_elvitix_aidl_package }
			);
		}
		/// <summary>
		/// Returns null when TypeManager finds no mapping, so Type.GetType is only asked to resolve
		/// names that the table actually supplies.
		/// </summary>
		private static Type Lookup (string[] mappings, string javaType)
		{
			string assemblyQualifiedName = TypeManager.LookupTypeMapping (mappings, javaType);
			if (assemblyQualifiedName == null)
				return null;
			return Type.GetType (assemblyQualifiedName);
		}

		/// <summary>
		/// Stays null until the first lookup and is then reused for every later call.
		/// </summary>
		static string[] package_com_elvitix_aidl_mappings = null;
		static Type lookup_com_elvitix_aidl_package (string klass)
		{
			if (package_com_elvitix_aidl_mappings == null) {
				package_com_elvitix_aidl_mappings = new string[] {
					"com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub:Com.Cyradex.Sdk.Aidl.RemoteServiceCallbackStub",
					"com/cyradex/sdk/aidl/IRemoteServiceCallback$Stub$Proxy:Com.Cyradex.Sdk.Aidl.RemoteServiceCallbackStub/Proxy",
					"com/cyradex/sdk/aidl/IRemoteCyradexService$Stub:Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub",
					"com/cyradex/sdk/aidl/IRemoteCyradexService$Stub$Proxy:Com.Cyradex.Sdk.Aidl.RemoteCyradexServiceStub/Proxy",
				};
			}
			return Lookup (package_com_elvitix_aidl_mappings, klass);
		}
	}
}
