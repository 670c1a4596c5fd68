/*
 * marshal_context collects cleanup nodes in a list and disposes each IDisposable node when it is
 * disposed explicitly; nothing is cleaned up on finalization. context_node_char frees its char
 * buffer on either disposal path.
 */
using System;
using System.Collections.Generic;

namespace msclr.interop
{
	// Base marshaling context
	internal class marshal_context : IDisposable
	{
		/// <summary>
		/// Nodes that are not IDisposable are skipped during cleanup.
		/// </summary>
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

		public marshal_context()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (object node in _clean_up_list)
				{
					(node as IDisposable)?.Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	// marshaling context for char strings, frees the native buffer
	internal partial class context_node_char : context_node_base, IDisposable
	{
		private unsafe sbyte* _ptr;

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				delete_array(_ptr);
			}
			else
			{
				delete_array(_ptr);
			}
			// The pointer is cleared after the delete, so a second Dispose passes null.
			_ptr = null;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
