/*
 * Declares the engine exports that get the app's dictionary manager and read and save its
 * smart-dictionary setting.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	public partial class HpdfDictionaryServiceManagerProxy
	{
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe CHpdfDictionaryServiceManager* CHpdfApp__GetDictionaryServiceManager(CHpdfApp* app);

		/// <summary>
		/// Read as a one-byte bool; EngineTests expects true from a freshly started app.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool CHpdfDictionaryServiceManager__GetSmartDictionarySearchesForSelectText(CHpdfDictionaryServiceManager* manager);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfDictionaryServiceManager__SaveSmartDictionaryConfig(CHpdfDictionaryServiceManager* manager);
	}
}
