/*
 * Checks the Branch Android binding from both directions. Java class names must map to the
 * expected managed types, or to none, through the type table. A Java-side call to finished on a
 * managed INetworkCallback must reach the managed method. The static constructor loads the binding
 * assembly before either test looks its types up.
 */
using Android.Runtime;
using IO.Branch.Referral;
using Java.Interop;
using Xunit;

namespace Melbevex.Tests
{
	public class BranchBindingTests
	{
		static BranchBindingTests()
		{
			TypeManager.LoadAssembly("Branch-Xamarin-Lib.Droid");
		}

		class RecordingCallback : Java.Lang.Object, INetworkCallback
		{
			public ServerResponse Got;

			public void Finished(ServerResponse p0)
			{
				Got = p0;
			}
		}

		[Theory]
		[InlineData("io/branch/referral/Branch", "IO.Branch.Referral.AndroidNativeBranch")]
		[InlineData("io/branch/referral/Branch$getShortLinkTask", "IO.Branch.Referral.AndroidNativeBranch+GetShortLinkTask")]
		[InlineData("io/branch/referral/ServerResponse", null)]
		public void JavaNamesResolveThroughTheTypeTable(string javaClass, string managedName)
		{
			var type = TypeManager.GetJavaToManagedType(javaClass);

			Assert.Equal(managedName, type == null ? null : type.FullName);
		}

		[Fact]
		public void JavaSideFinishedReachesTheManagedCallback()
		{
			var callback = new RecordingCallback();

			var response = Java.Lang.Object.GetObject<ServerResponse>(JNIEnv.AllocObject(), JniHandleOwnership.TransferLocalRef);

			JNIEnv.CallVoidMethod(callback.Handle, "finished", "(Lio/branch/referral/ServerResponse;)V", response.Handle);

			// Assert.Same passes only if Finished received the very wrapper made above, not a new
			// wrapper for the same handle.
			Assert.Same(response, callback.Got);
		}
	}
}
