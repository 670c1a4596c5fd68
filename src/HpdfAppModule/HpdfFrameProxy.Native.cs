/*
 * Declares the engine exports a frame proxy uses for idle start-up and teardown. It also has a
 * helper that frees memory this module placed on the global heap.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	public partial class HpdfFrameProxy
	{
		/// <summary>
		/// Frees native memory that this module allocated.
		/// </summary>
		private static unsafe void delete(void* ptr)
		{
			// Only pointers from Marshal.AllocHGlobal or the StringToHGlobal calls may come here,
			// since FreeHGlobal cannot free memory from another allocator.
			Marshal.FreeHGlobal((IntPtr)ptr);
		}

		/// <summary>
		/// Declared again here because each DllImport extern is private to the class that declares
		/// it.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe CHpdfDictionaryServiceManager* CHpdfApp__GetDictionaryServiceManager(CHpdfApp* app);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfDictionaryServiceManager__OnInitIdle(CHpdfDictionaryServiceManager* manager);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfFrame_Destroy(CHpdfFrame* frame, void* param);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void HpdfFrameSiteProxy__Destroy(HpdfFrameSiteProxy* site);
	}
}
