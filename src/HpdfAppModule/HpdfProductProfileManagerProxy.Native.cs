/*
 * Declares the engine export that returns the app's product profile manager.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	public partial class HpdfProductProfileManagerProxy
	{
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe CHpdfProductProfileManager* CHpdfApp__GetProductProfileManager(CHpdfApp* app);
	}
}
