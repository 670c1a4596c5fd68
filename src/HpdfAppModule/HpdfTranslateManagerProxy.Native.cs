/*
 * Declares the engine export that returns a frame's translate manager; it takes the native frame
 * rather than the app.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	public partial class HpdfTranslateManagerProxy
	{
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe IHpdfTranslateManager* CHpdfFrame__GetTranslateManager(CHpdfFrame* frame);
	}
}
