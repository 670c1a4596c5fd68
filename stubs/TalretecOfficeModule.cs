// Stand-in for the office framework host's TalretecOfficeModule: only the members that this
// module calls, so that it builds and runs without the host.
using System;
using System.Runtime.InteropServices;

namespace TalretecOfficeModule
{
	/// <summary>
	/// The managed site that the host hands to HpdfAppProxy.InitInstance.
	/// </summary>
	public interface IOfficeFrameworkSiteCli
	{
	}

	public enum ProductType
	{
		Hpdf
	}

	public static class SiteCreator
	{
		/// <summary>
		/// A native handle of the managed site; zero for a null site.
		/// </summary>
		public static IntPtr CreateOfficeFrameworkSite(IOfficeFrameworkSiteCli site)
		{
			if (site == null)
				return IntPtr.Zero;

			return GCHandle.ToIntPtr(GCHandle.Alloc(site));
		}
	}
}

namespace TalretecOfficeUtil
{
	/// <summary>
	/// The native site, used only behind a pointer.
	/// </summary>
	public struct IOfficeFrameworkSite
	{
	}
}
