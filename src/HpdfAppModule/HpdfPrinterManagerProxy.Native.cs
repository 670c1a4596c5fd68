/*
 * Declares the engine export that returns the app's printer manager.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	public partial class HpdfPrinterManagerProxy
	{
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe CHpdfPrinterManager* CHpdfApp__GetPrinterManager(CHpdfApp* app);
	}
}
