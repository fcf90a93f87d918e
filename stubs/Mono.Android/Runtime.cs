// Plain stand-in for the Xamarin.Android runtime (Mono.Android, a workload that can't be had here):
// the members the binding library calls, and what the runtime itself does for it: it loads an
// assembly's Java-to-managed type table, resolves Java class names through it, keeps the managed
// peer of each Java object by handle, and turns a call from the Java side into a call of the
// handler that the method's [Register] connector names. No Java code runs here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	public interface IJavaObject
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer,
		TransferLocalRef,
		TransferGlobalRef
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, string signature, string connector)
			: this(name)
		{
			Signature = signature;

			Connector = connector;
		}

		public string Name { get; private set; }

		public string Signature { get; private set; }

		public string Connector { get; private set; }

		public bool DoNotGenerateAcw { get; set; }
	}

	public static class JNIEnv
	{
		private static long lastHandle;

		/// <summary>
		/// The Java side creates an object and hands out its handle.
		/// </summary>
		public static IntPtr AllocObject()
		{
			return new IntPtr(System.Threading.Interlocked.Increment(ref lastHandle));
		}

		/// <summary>
		/// The Java side calls a void method on an object that managed code implements: the
		/// connector of the method's [Register] names the handler whose delegate gets the handles.
		/// </summary>
		public static void CallVoidMethod(IntPtr jobject, string name, string signature, params IntPtr[] args)
		{
			var peer = Java.Lang.Object.GetPeer(jobject);

			if (peer == null)
			{
				throw new InvalidOperationException(String.Format("No managed code implements the Java object {0}", jobject));
			}

			var type = peer.GetType();

			var register = type.GetInterfaces().Concat(new[] { type })
				.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				.SelectMany(m => m.GetCustomAttributes<RegisterAttribute>())
				.First(r => r.Name == name && r.Signature == signature);

			// "Handler:Namespace.Type, Assembly"
			var connector = register.Connector.Split(new[] { ':' }, 2);

			var handler = Type.GetType(connector[1], true).GetMethod(connector[0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);

			var callback = (Delegate)handler.Invoke(null, null);

			callback.DynamicInvoke(new object[] { IntPtr.Zero, jobject }.Concat(args.Cast<object>()).ToArray());
		}
	}
}

namespace Java.Lang
{
	using Android.Runtime;

	/// <summary>
	/// The base of bound and managed Java objects. One created by managed code stands for a new
	/// Java object whose calls it implements; one made from a handle wraps a Java object.
	/// </summary>
	public class Object : IJavaObject, IDisposable
	{
		private static readonly Dictionary<IntPtr, Object> peers = new Dictionary<IntPtr, Object>();

		private readonly bool implementedInManagedCode;

		public Object()
			: this(JNIEnv.AllocObject(), JniHandleOwnership.DoNotTransfer)
		{
			implementedInManagedCode = true;
		}

		protected Object(IntPtr javaReference, JniHandleOwnership transfer)
		{
			Handle = javaReference;

			lock (peers)
			{
				peers[javaReference] = this;
			}
		}

		public IntPtr Handle { get; private set; }

		internal static Object GetPeer(IntPtr handle)
		{
			lock (peers)
			{
				Object peer;

				return peers.TryGetValue(handle, out peer) && peer.implementedInManagedCode ? peer : null;
			}
		}

		/// <summary>
		/// The managed object of a handle: its peer, or a new wrapper of the asked bound type.
		/// </summary>
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
			{
				return null;
			}

			lock (peers)
			{
				Object peer;

				if (peers.TryGetValue(handle, out peer))
				{
					return (T)(object)peer;
				}
			}

			return (T)Activator.CreateInstance(typeof(T), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { handle, transfer }, null);
		}

		public void Dispose()
		{
			lock (peers)
			{
				peers.Remove(Handle);
			}
		}
	}
}

namespace Java.Interop
{
	public static class TypeManager
	{
		private static readonly Dictionary<string, List<Converter<string, Type>>> packageLookups = new Dictionary<string, List<Converter<string, Type>>>();

		/// <summary>
		/// What the runtime does on loading an assembly: it registers the assembly's type table.
		/// </summary>
		public static Assembly LoadAssembly(string assemblyName)
		{
			var assembly = Assembly.Load(assemblyName);

			var registrations = assembly.GetType("Java.Interop.__TypeRegistrations");

			if (registrations != null)
			{
				registrations.GetMethod("RegisterPackages", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			}

			return assembly;
		}

		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
		{
			lock (packageLookups)
			{
				for (int i = 0; i < packages.Length; i++)
				{
					List<Converter<string, Type>> list;

					if (!packageLookups.TryGetValue(packages[i], out list))
					{
						packageLookups[packages[i]] = list = new List<Converter<string, Type>>();
					}

					list.Add(lookups[i]);
				}
			}
		}

		/// <summary>
		/// Each mapping is "java/name:Managed.Name" with a nested type after '/'; the managed name is
		/// returned as Type.GetType reads it, with '+'.
		/// </summary>
		public static string LookupTypeMapping(string[] mappings, string javaType)
		{
			var prefix = javaType + ":";

			var mapping = mappings.FirstOrDefault(m => m.StartsWith(prefix, StringComparison.Ordinal));

			return mapping == null ? null : mapping.Substring(prefix.Length).Replace('/', '+');
		}

		/// <summary>
		/// The managed type of a Java class name, through the lookups of its package.
		/// </summary>
		public static Type GetJavaToManagedType(string javaClass)
		{
			var slash = javaClass.LastIndexOf('/');

			var package = slash < 0 ? String.Empty : javaClass.Substring(0, slash);

			List<Converter<string, Type>> lookups;

			lock (packageLookups)
			{
				if (!packageLookups.TryGetValue(package, out lookups))
				{
					return null;
				}

				lookups = lookups.ToList();
			}

			return lookups.Select(lookup => lookup(javaClass)).FirstOrDefault(type => type != null);
		}
	}
}
