// Stand-in for the host's TalretecParameterSetModule: only the members that this module calls.
using System;
using System.Runtime.InteropServices;

namespace TalretecParameterSetModule
{
	public interface IActionManagerCli
	{
	}

	/// <summary>
	/// The native parameter set, used only behind a pointer.
	/// </summary>
	public struct ITalretecParameterSet
	{
	}

	/// <summary>
	/// A parameter set with a native block of its own, freed on Dispose.
	/// </summary>
	public class TalretecParameterSet : IDisposable
	{
		private IntPtr m_Set;
		private IntPtr m_Cell;

		public TalretecParameterSet()
		{
			m_Set = Marshal.AllocHGlobal(IntPtr.Size);
			m_Cell = Marshal.AllocHGlobal(IntPtr.Size);
			Marshal.WriteIntPtr(m_Cell, m_Set);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (m_Cell != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(m_Cell);
				Marshal.FreeHGlobal(m_Set);
				m_Cell = IntPtr.Zero;
				m_Set = IntPtr.Zero;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Native memory that holds the pointer of the set's own native block.
		/// </summary>
		public IntPtr GetNative()
		{
			return m_Cell;
		}
	}
}
