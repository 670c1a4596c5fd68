using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	/// <summary>
	/// Loads the native engine and gives out its app.
	/// </summary>
	internal static unsafe class HpdfLoader
	{
		public const string EngineDll = "HpdfApp";

		/// <summary>
		/// The engine's app, which owns the managers.
		/// </summary>
		[DllImport(EngineDll)]
		public static extern CHpdfApp* HpdfGetApp();

		/// <summary>
		/// The app of the current context, which holds the frames.
		/// </summary>
		[DllImport(EngineDll)]
		public static extern CHpdfApp* HpdfGetAppCtx();

		/// <summary>
		/// Handle of the loaded engine library, handed to the engine on Init.
		/// </summary>
		public static IntPtr GetHpdfAppInstance()
		{
			return NativeLibrary.Load(EngineDll, typeof(HpdfLoader).Assembly, null);
		}
	}
}
