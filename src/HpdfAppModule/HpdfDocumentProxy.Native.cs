/*
 * Declares the engine export that returns the current context's document.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	public partial class HpdfDocumentProxy
	{
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe IHpdfDocument* CHpdfApp__GetCtxDoc(CHpdfApp* app);
	}
}
