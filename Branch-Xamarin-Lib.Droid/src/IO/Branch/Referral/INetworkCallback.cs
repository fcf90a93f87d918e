/*
 * Binds the Java NetworkCallback interface to managed code in both directions. When Java calls
 * finished on a managed implementation, the runtime looks up the handler named in the registration
 * and gets a cached delegate. That delegate wraps the native object and argument, then calls the
 * managed Finished. When managed code holds a Java-backed callback, the invoker's Finished calls
 * the Java method through JNI using the argument's handle.
 */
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

namespace IO.Branch.Referral
{
    [global::Android.Runtime.Register ("io/branch/referral/NetworkCallback", DoNotGenerateAcw=true)]
    internal partial class INetworkCallbackInvoker : global::Java.Lang.Object, INetworkCallback
    {
        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
        /// of that handle.
        /// </summary>
        public INetworkCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        static Delegate cb_finished_Lio_branch_referral_ServerResponse_;
#pragma warning disable 0169
        static Delegate GetFinished_Lio_branch_referral_ServerResponse_Handler ()
        {
            // The delegate is built on the first request and reused afterwards, so the static
            // field keeps it reachable for native callers.
            if (cb_finished_Lio_branch_referral_ServerResponse_ == null)
                cb_finished_Lio_branch_referral_ServerResponse_ = new Action<IntPtr, IntPtr, IntPtr> (n_Finished_Lio_branch_referral_ServerResponse_);
            return cb_finished_Lio_branch_referral_ServerResponse_;
        }

        static void n_Finished_Lio_branch_referral_ServerResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves the JNI references with the caller, so neither wrapper takes
            // ownership of them.
            global::IO.Branch.Referral.INetworkCallback __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.INetworkCallback> (native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Branch.Referral.ServerResponse p0 = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Finished (p0);
        }
#pragma warning restore 0169

        public void Finished (global::IO.Branch.Referral.ServerResponse p0)
        {
            // A null argument reaches Java as a null reference.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, "finished", "(Lio/branch/referral/ServerResponse;)V", (p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        }
    }
}
