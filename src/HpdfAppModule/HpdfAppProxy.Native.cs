/*
 * Resets the app proxy's managed start state and declares the engine exports it uses for start-up,
 * licence and frame management. Each extern binds by its own name to an export of
 * HpdfLoader.EngineDll and takes the engine object it acts on as its first pointer.
 */
using System;
using System.Runtime.InteropServices;
using TalretecOfficeModule;

namespace HpdfAppModule
{
	public partial class HpdfAppProxy
	{
		/// <summary>
		/// Undoes InitInstance on the managed side, so a later InitInstance runs the whole setup again.
		/// </summary>
		public unsafe void ExitInstance()
		{
			// After this reset, StartTests expects InitInstance(null) to return false again until
			// a site is passed.
			m_Impl = null;
			m_OfficeFrameworkSite = null;
			m_IsInit = 0;
		}

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int HpdfApp__Init(CHpdfApp* app, IntPtr instance, TalretecOfficeUtil.IOfficeFrameworkSite* site);

		/// <summary>
		/// U1 reads the return as a one-byte bool instead of the default four-byte BOOL.
		/// EngineTests expects false even after SetLicenseValid(true).
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool HpdfApp__IsLicenseVAlid(CHpdfApp* app);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void HpdfApp__SetLicenseValid(CHpdfApp* app, [MarshalAs(UnmanagedType.U1)] bool isValid);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe CHpdfFrameManager* CHpdfApp__GetFrameManager(CHpdfApp* app);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe IHpdfFrame* CHpdfFrameManager__CreateFrame(CHpdfFrameManager* manager, ProductType type);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfFrameManager__ReleaseFrame(CHpdfFrameManager* manager, CHpdfFrame* frame);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfFrameManager__SetActiveFrame(CHpdfFrameManager* manager, CHpdfFrame* frame);
	}
}
