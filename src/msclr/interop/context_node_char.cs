using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
	internal partial class context_node_char
	{
		/// <summary>
		/// The ANSI twin of context_node: allocates a null-terminated copy on the global heap and
		/// writes its address through _to_object. A null string allocates nothing.
		/// </summary>
		public unsafe context_node_char(sbyte** _to_object, string _from_object)
		{
			_ptr = (sbyte*)Marshal.StringToHGlobalAnsi(_from_object).ToPointer();
			*_to_object = _ptr;
		}

		private static unsafe void delete_array(void* ptr)
		{
			Marshal.FreeHGlobal((IntPtr)ptr);
		}
	}
}
