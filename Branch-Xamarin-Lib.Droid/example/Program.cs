using System;
using Android.Runtime;
using IO.Branch.Referral;
using Java.Interop;

namespace BranchExample
{
	/// <summary>
	/// A managed implementation of the Java NetworkCallback interface.
	/// </summary>
	class PrintingCallback : Java.Lang.Object, INetworkCallback
	{
		public void Finished(ServerResponse p0)
		{
			Console.WriteLine(String.Format("Finished got ServerResponse {0}", p0.Handle));
		}
	}

	/// <summary>
	/// Does the runtime's part for the binding library: loads it, looks Java names up in its type
	/// table and has the Java side call back into managed code.
	/// </summary>
	static class Program
	{
		static void Main()
		{
			TypeManager.LoadAssembly("Branch-Xamarin-Lib.Droid");

			foreach (var javaClass in new[] { "io/branch/referral/Branch", "io/branch/referral/Branch$SESSION_STATE", "io/branch/referral/Unknown" })
			{
				var type = TypeManager.GetJavaToManagedType(javaClass);

				Console.WriteLine(String.Format("{0} -> {1}", javaClass, type == null ? "(none)" : type.FullName));
			}

			var callback = new PrintingCallback();

			var response = Java.Lang.Object.GetObject<ServerResponse>(JNIEnv.AllocObject(), JniHandleOwnership.TransferLocalRef);

			Console.WriteLine(String.Format("Java side calls finished with ServerResponse {0}", response.Handle));

			JNIEnv.CallVoidMethod(callback.Handle, "finished", "(Lio/branch/referral/ServerResponse;)V", response.Handle);
		}
	}
}
