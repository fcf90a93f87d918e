using System;
using Android.Runtime;

namespace IO.Branch.Referral
{
    /// <summary>
    /// The third argument names the invoker type used to wrap Java objects that implement this
    /// interface when they reach managed code.
    /// </summary>
    [Register("io/branch/referral/NetworkCallback", "", "IO.Branch.Referral.INetworkCallbackInvoker")]
    public interface INetworkCallback : Android.Runtime.IJavaObject, IDisposable
    {

        /// <summary>
        /// The JNI signature means one ServerResponse argument and a void return; the connector
        /// names the handler method on the invoker, in this assembly.
        /// </summary>
        [Register("finished", "(Lio/branch/referral/ServerResponse;)V", "GetFinished_Lio_branch_referral_ServerResponse_Handler:IO.Branch.Referral.INetworkCallbackInvoker, Branch-Xamarin-Lib.Droid")]
        void Finished(IO.Branch.Referral.ServerResponse p0);
    }
}
