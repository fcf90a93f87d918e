/*
 * Binds the Java class io/branch/referral/Branch and seven of its nested classes to managed types,
 * each tied to its JNI name by [Register], where '$' marks a nested class and the managed name may
 * differ from the Java one. DoNotGenerateAcw marks these as wrappers of existing Java classes, so
 * no Java wrapper is generated for them. Each type has only a handle constructor, so instances
 * come from Java.Lang.Object.GetObject rather than from new.
 */
using System;
using Android.Runtime;

namespace IO.Branch.Referral {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Branch']"
	[global::Android.Runtime.Register ("io/branch/referral/Branch", DoNotGenerateAcw=true)]
	public partial class AndroidNativeBranch : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Branch.BranchActivityLifeCycleObserver']"
		[global::Android.Runtime.Register ("io/branch/referral/Branch$BranchActivityLifeCycleObserver", DoNotGenerateAcw=true)]
		public partial class BranchActivityLifeCycleObserver : global::Java.Lang.Object {

			/// <summary>
			/// GetObject reaches this protected constructor by reflection. The base stores the
			/// handle and records this wrapper as its peer, so a second GetObject of that handle
			/// returns the same instance.
			/// </summary>
			protected BranchActivityLifeCycleObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Branch.BranchPostTask']"
		[global::Android.Runtime.Register ("io/branch/referral/Branch$BranchPostTask", DoNotGenerateAcw=true)]
		public partial class BranchPostTask : global::Java.Lang.Object {

			/// <summary>
			/// The wrapper is not marked as implemented in managed code, so JNIEnv.CallVoidMethod
			/// on its handle throws InvalidOperationException.
			/// </summary>
			protected BranchPostTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Branch.CreditHistoryOrder']"
		[global::Android.Runtime.Register ("io/branch/referral/Branch$CreditHistoryOrder", DoNotGenerateAcw=true)]
		public partial class CreditHistoryOrder : global::Java.Lang.Object {

			/// <summary>
			/// GetObject returns null for a zero handle without calling this.
			/// </summary>
			protected CreditHistoryOrder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Branch.CUSTOM_REFERRABLE_SETTINGS']"
		[global::Android.Runtime.Register ("io/branch/referral/Branch$CUSTOM_REFERRABLE_SETTINGS", DoNotGenerateAcw=true)]
		public partial class CUSTOM_REFERRABLE_SETTINGS : global::Java.Lang.Object {

			/// <summary>
			/// Handle constructor, as for the other nested wrappers.
			/// </summary>
			protected CUSTOM_REFERRABLE_SETTINGS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Branch.getShortLinkTask']"
		[global::Android.Runtime.Register ("io/branch/referral/Branch$getShortLinkTask", DoNotGenerateAcw=true)]
		public partial class GetShortLinkTask : global::Java.Lang.Object {

			/// <summary>
			/// The registered Java name is getShortLinkTask, in the Java spelling.
			/// </summary>
			protected GetShortLinkTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Branch.SESSION_STATE']"
		[global::Android.Runtime.Register ("io/branch/referral/Branch$SESSION_STATE", DoNotGenerateAcw=true)]
		public partial class SESSION_STATE : global::Java.Lang.Object {

			/// <summary>
			/// Program looks up io/branch/referral/Branch$SESSION_STATE by name, but instances
			/// still come only through this constructor.
			/// </summary>
			protected SESSION_STATE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='Branch.ShareLinkBuilder']"
		[global::Android.Runtime.Register ("io/branch/referral/Branch$ShareLinkBuilder", DoNotGenerateAcw=true)]
		public partial class ShareLinkBuilder : global::Java.Lang.Object {

			/// <summary>
			/// Handle constructor, as for the other nested wrappers.
			/// </summary>
			protected ShareLinkBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// Dispose the wrapper to drop it from the peer table, or GetObject keeps returning it for
		/// this handle.
		/// </summary>
		protected AndroidNativeBranch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
