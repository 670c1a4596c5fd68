/*
 * Finds the current context's native view and declares the engine exports for its focus,
 * scrolling, zoom, layout, selection, background and painting. GetNative is never cached: each
 * call asks HpdfLoader.HpdfGetAppCtx for the context app and then asks the engine for that app's
 * view. So a view proxy made earlier follows whichever frame is current. Destroy frees nothing and
 * only clears the site reference.
 */
using System;
using System.Runtime.InteropServices;
using Hpdf.Define.View;

namespace HpdfAppModule {
	public partial class HpdfViewProxy {

		/// <summary>
		/// The view of the current context, looked up on each call like HpdfDocumentProxy.GetNative.
		/// </summary>
		public unsafe CHpdfView* GetNative() {
			// Once the frame is destroyed, the tests expect the view's getters to answer 0 for
			// zoom, -1 for the other values, and no focus.
			return CHpdfApp__GetCtxView(HpdfLoader.HpdfGetAppCtx());
		}

		/// <summary>
		/// Only drops the site pointer, since the engine owns the view.
		/// </summary>
		private unsafe void Destroy() {
			// Clearing the reference is all that is done, so a second Destroy finds null and
			// changes nothing.
			if (m_pViewSite != null)
				m_pViewSite = null;
		}

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe CHpdfView* CHpdfApp__GetCtxView(CHpdfApp* app);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfView_SetFocus(CHpdfView* view);

		[DllImport(HpdfLoader.EngineDll)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool CHpdfView_HasFocus(CHpdfView* view);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfView_OnScroll(CHpdfView* view, ScrollCode code, int pos, int bar);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfView_GetZoomSize(CHpdfView* view);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfView_SetZoomSize(CHpdfView* view, int zoomSize);

		/// <summary>
		/// With a frame, the tests expect zoom limits of 400 and 10 and a starting zoom of 100.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfView_GetZoomMaxSize(CHpdfView* view);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfView_GetZoomMinSize(CHpdfView* view);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfView_SetZoomType(CHpdfView* view, int zoomType);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfView_GetZoomType(CHpdfView* view);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfView_SetViewLayout(CHpdfView* view, int viewLayoutState);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfView_GetViewLayout(CHpdfView* view);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfView_GetCurrentSelectedSectionType(CHpdfView* view);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfView_SetViewBackgroundColor(CHpdfView* view, uint color);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfView_GetSelectedPageByPopupMenu(CHpdfView* view);

		/// <summary>
		/// bErase crosses as a one-byte bool, matching the U1 returns.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfView_InvalidateEngine(CHpdfView* view, [MarshalAs(UnmanagedType.U1)] bool bErase);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfView_ResumePaint(CHpdfView* view);
	}
}
