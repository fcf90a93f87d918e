/*
 * Binds the Java class io/branch/referral/ServerResponse, the argument passed to the callback's
 * finished method.
 */
using System;
using Android.Runtime;

namespace IO.Branch.Referral {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerResponse']"
	[global::Android.Runtime.Register ("io/branch/referral/ServerResponse", DoNotGenerateAcw=true)]
	public partial class ServerResponse : global::Java.Lang.Object {

		/// <summary>
		/// Program gets one through GetObject with TransferLocalRef.
		/// </summary>
		protected ServerResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
