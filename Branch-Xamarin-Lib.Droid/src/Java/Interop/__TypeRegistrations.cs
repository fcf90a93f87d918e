/*
 * Lets the Android runtime's TypeManager resolve Java classes in the io/branch/referral package to
 * managed types. RegisterPackages hands TypeManager the package prefix together with a converter,
 * and that converter resolves names through Lookup against a table of mapping strings that it
 * builds on its first call.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		static string[] package_io_branch_referral_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{ "io/branch/referral" },
					new System.Converter<string, System.Type>[] {
						lookup_io_branch_referral_package
}				);
		}
		static System.Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A null mapping means the Java name has no entry in the table, so null is returned
			// without calling GetType.
			if (type == null)
				return null;
			return System.Type.GetType (type);
		}

		static System.Type lookup_io_branch_referral_package (string klass)
		{
			// The table is created on the first lookup and reused for every later one.
			if (package_io_branch_referral_mappings == null) {
				// Each entry holds a Java class name and the managed type name, separated by a
				// colon.
				package_io_branch_referral_mappings = new string[]{
					"io/branch/referral/Branch:IO.Branch.Referral.AndroidNativeBranch",
					"io/branch/referral/Branch$BranchActivityLifeCycleObserver:IO.Branch.Referral.AndroidNativeBranch/BranchActivityLifeCycleObserver",
					"io/branch/referral/Branch$BranchPostTask:IO.Branch.Referral.AndroidNativeBranch/BranchPostTask",
					"io/branch/referral/Branch$CreditHistoryOrder:IO.Branch.Referral.AndroidNativeBranch/CreditHistoryOrder",
					"io/branch/referral/Branch$CUSTOM_REFERRABLE_SETTINGS:IO.Branch.Referral.AndroidNativeBranch/CUSTOM_REFERRABLE_SETTINGS",
					"io/branch/referral/Branch$getShortLinkTask:IO.Branch.Referral.AndroidNativeBranch/GetShortLinkTask",
					"io/branch/referral/Branch$SESSION_STATE:IO.Branch.Referral.AndroidNativeBranch/SESSION_STATE",
					"io/branch/referral/Branch$ShareLinkBuilder:IO.Branch.Referral.AndroidNativeBranch/ShareLinkBuilder",
				};
			}
			return Lookup (package_io_branch_referral_mappings, klass);
		}
	}
}
