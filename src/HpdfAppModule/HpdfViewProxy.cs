using System;
using System.Runtime.InteropServices;
using Hpdf.Define.View;

namespace HpdfAppModule {
	/// <summary>
	/// CHpdfView를 C#에서 사용하기 위한 Wrapper 클래스입니다. HwpView와 연동됩니다.
	/// </summary>
	public partial class HpdfViewProxy : IDisposable {

		#region 멤버 변수

		// CHpdfView를 wrapping한 View Site
		private unsafe HpdfViewSiteProxy* m_pViewSite;

		#endregion 멤버 변수

		#region Destroy

		/// <summary>
		/// Destroy 메서드입니다.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			// Both branches call Destroy, so disposal and finalizer cleanup tear the view down the
			// same way.
			if (disposing) {
				Destroy();
			} else {
				Destroy();
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion Destroy

		#region 기존 Hwp 메서드 Wrapping
		/// <summary>
		/// Get HpdfViewSite.
		/// </summary>
		public unsafe IHpdfViewSite* GetViewSite() {
			// Always returns null, so callers never get a site through this wrapper.
			return (null);
		}

		/// <summary>
		/// Set Focus.
		/// </summary>
		public unsafe void SetFocus() {
			// Each wrapper fetches the native view on every call instead of caching it, and does
			// nothing when it is null.
			CHpdfView* pView = GetNative();
			if (pView != null) {
				CHpdfView_SetFocus(pView);
			}
		}

		/// <summary>
		/// Has Focus.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HasFocus() {
			CHpdfView* pView = GetNative();
			// With no native view, focus is reported as absent.
			if (pView == null) {
				return (false);
			}

			return (CHpdfView_HasFocus(pView));
		}

		/// <summary>
		/// ScrollBar가 지원 되는지를 반환합니다
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsSupportScroll(int bar) {
			// Always false for every bar value.
			return (false);
		}

		/// <summary>
		/// ScrollBar가 움직임을 전달합니다.
		/// </summary>
		public unsafe void OnScroll(int bar, int commandType, int pos) {
			CHpdfView* pView = GetNative();
			if (pView != null) {
				// The argument order differs from this method's: the command is cast to ScrollCode
				// and passed first, and bar goes last.
				CHpdfView_OnScroll(pView, (ScrollCode)commandType, pos, bar);
			}
		}

		/// <summary>
		/// Does nothing in either direction; isSave is ignored.
		/// </summary>
		public void Serialize([MarshalAs(UnmanagedType.U1)] bool isSave) {
			// not support
		}


		/// <summary>
		/// zoom 값을 확인합니다.
		/// </summary>
		public unsafe int GetZoomSize() {

			CHpdfView* pView = GetNative();
			// With no view this returns 0, unlike the limit, type, layout, section and popup-page
			// getters below, which return -1.
			if (pView == null)
				return 0;

			return CHpdfView_GetZoomSize(pView);
		}

		/// <summary>
		/// view 에서 zoom을 적용시킵니다.
		/// </summary>
		public unsafe void SetZoomSize(int zoomSize) {
			CHpdfView* pView = GetNative();
			if (pView != null) {
				CHpdfView_SetZoomSize(pView, zoomSize);
			}
		}

		/// <summary>
		/// 최대 zoom 크기를 구합니다.
		/// </summary>
		public unsafe int GetZoomMaxSize() {
			CHpdfView* pView = GetNative();
			// -1 marks that no native view exists, so it cannot be confused with a real zoom limit
			// from the engine.
			if (pView == null)
				return -1;

			return CHpdfView_GetZoomMaxSize(pView);
		}

		/// <summary>
		/// 최소 zoom 크기를 구합니다.
		/// </summary>
		public unsafe int GetZoomMinSize() {
			CHpdfView* pView = GetNative();
			if (pView == null)
				return -1;

			return CHpdfView_GetZoomMinSize(pView);
		}

		/// <summary>
		/// view 에서 zoom 상태를 적용시킵니다.
		/// </summary>
		public unsafe void SetZoomType(int zoomType) {
			CHpdfView* pView = GetNative();
			if (pView != null) {
				CHpdfView_SetZoomType(pView, zoomType);
			}
		}

		/// <summary>
		/// zoom type 을 확인합니다.
		/// </summary>
		public unsafe int GetZoomType() {
			CHpdfView* pView = GetNative();
			if (pView == null)
				return -1;

			return CHpdfView_GetZoomType(pView);
		}


		/// <summary>
		/// view상태를 셋 해줍니다.
		/// </summary>
		public unsafe void SetViewLayout(int viewLayoutState) {
			CHpdfView* pView = GetNative();
			if (pView != null) {
				CHpdfView_SetViewLayout(pView, viewLayoutState);
			}
		}

		/// <summary>
		/// view상태를 가져옵니다.
		/// </summary>
		public unsafe int GetViewLayout() {
			CHpdfView* pView = GetNative();
			if (pView == null)
				return -1;

			return CHpdfView_GetViewLayout(pView);
		}

		/// <summary>
		/// 현재 선택한 부분의 영역타입을 반환합니다.
		/// </summary>
		public unsafe int GetCurrentSelectedSectionType() {
			CHpdfView* pView = GetNative();
			if (pView == null)
				return -1;

			return CHpdfView_GetCurrentSelectedSectionType(pView);
		}

		/// <summary>
		/// view 배경색을 변경시킵니다.
		/// </summary>
		public unsafe void SetViewBackgroundColor(uint color) {
			// The colour is forwarded as a uint without any conversion.
			CHpdfView* pView = GetNative();
			if (pView != null) {
				CHpdfView_SetViewBackgroundColor(pView, color);
			}
		}

		/// <summary>
		/// Popup menu가 띄워진 페이지를 구합니다.
		/// </summary>
		public unsafe int GetSelectedPageByPopupMenu() {
			CHpdfView* pView = GetNative();
			if (pView == null)
				return -1;

			return CHpdfView_GetSelectedPageByPopupMenu(pView);
		}

		/// <summary>
		/// 문서의 뷰를 무효화 시킵니다.
		/// </summary>
		public unsafe void InvalidateEngine([MarshalAs(UnmanagedType.U1)] bool bErase) {
			// bErase is forwarded unchanged to the native invalidate call.
			CHpdfView* pView = GetNative();
			if (pView != null) {
				CHpdfView_InvalidateEngine(pView, bErase);
			}
		}

		/// <summary>
		/// 윈도우 paint flag를 초기화 시켜 다시 그리지 않게 하는 기능입니다.<br/>
		/// 인쇄 이미지 생성기능 delegate 할때 이전 paint의 잔상이 남는 버그가 있어 구현되었습니다.
		/// </summary>
		public unsafe void ResumePaint() {
			CHpdfView* pView = GetNative();
			if (pView != null) {
				CHpdfView_ResumePaint(pView);
			}
		}

		#endregion 기존 Hwp 메서드 Wrapping
	}
}
