/*
 * Declares the engine exports of the DRM manager: getting it from the app, lifecycle
 * notifications, action checks by uint action ID and module registration.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	public partial class HpdfDrmManagerProxy
	{
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe CHpdfDrmManager* CHpdfApp__GetDrmManager(CHpdfApp* app);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfDrmManager__NotifyInitApp(CHpdfDrmManager* manager);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfDrmManager__NotifyActiveWindow(CHpdfDrmManager* manager);

		/// <summary>
		/// With no DRM module registered, the tests expect 1 from this and from CheckActionExecute
		/// for any action, such as 42, and 0 from RegisterDRMModule.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfDrmManager__CheckActionEnable(CHpdfDrmManager* manager, uint actID);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfDrmManager__CheckActionExecute(CHpdfDrmManager* manager, uint actID);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfDrmManager__NotifySupportedInterfaceVersion(CHpdfDrmManager* manager);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfDrmManager__RegisterDRMModule(CHpdfDrmManager* manager);
	}
}
