using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
	// marshaling context for ushort* strings
	// frees the native Unicode buffer created while marshaling from the managed heap
	internal class context_node : context_node_base, IDisposable
	{
		private IntPtr _ip;

		/// <summary>
		/// Allocates a null-terminated UTF-16 copy on the global heap and writes its address
		/// through _to_object. That pointer stays valid only until this node is disposed.
		/// </summary>
		public unsafe context_node(ushort** _to_object, string _from_object)
		{
			_ip = Marshal.StringToHGlobalUni(_from_object);
			*_to_object = (ushort*)_ip.ToPointer();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				FreeNative();
			}
			else
			{
				FreeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void FreeNative()
		{
			// Zero means nothing was allocated, as when the source string was null.
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
				_ip = IntPtr.Zero;
			}
		}
	}
}
