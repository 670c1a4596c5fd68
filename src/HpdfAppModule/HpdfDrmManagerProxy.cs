/*
 * Forwards DRM notifications and action checks to the application's native DRM manager. The
 * pointer is fetched once in the constructor. Disposal only clears that pointer, because the
 * application releases the native object.
 */
using System;
using TalretecParameterSetModule;


namespace HpdfAppModule
{
	/// <summary>
	/// CHpdfDrmManager를 C#에서 사용하기 위한 Wrapper 클래스입니다.
	/// </summary>
	public partial class HpdfDrmManagerProxy : IDisposable
	{
		#region 맴버변수 선언

		private unsafe CHpdfDrmManager* m_Native;

		#endregion

		#region 생성자, 파괴자

		public unsafe HpdfDrmManagerProxy()
		{
			m_Native = CHpdfApp__GetDrmManager(HpdfLoader.HpdfGetApp());
		}

		#endregion

		#region 소멸

		protected virtual void Dispose(bool disposing) 
		{ 
			if ( disposing ) { 
				DestroyNative();		// managed 리소스 정리
			} else { 
				DestroyNative();	// managed 리소스 정리
			} 
		} 

		public void Dispose() 
		{ 
			Dispose(true); 
			GC.SuppressFinalize(this); 
		} 

		/// <summary>
		/// Nothing is freed here; the pointer is only cleared.
		/// </summary>
		private unsafe void DestroyNative() 
		{ 
			// CHpdfApp 에서 해제되므로 수정 불필요.
			if(m_Native != null)
				m_Native = null;			// Friend class는 CHpdfApp::HpdfDestroy()에서 해제되므로 여기서 할 필요 없음.
		} 


		#endregion

		#region IHpdfDrmManager Wrapping 함수 목록
	
		public unsafe void NotifyInitApp()
		{
			CHpdfDrmManager__NotifyInitApp( m_Native );
		}

		public unsafe void NotifyActiveWindow()
		{
			CHpdfDrmManager__NotifyActiveWindow( m_Native );
		}

	
		/// <summary>
		/// Returns the native integer result unchanged for the given action id.
		/// </summary>
		public unsafe int CheckActionEnable(uint actID)
		{
			return CHpdfDrmManager__CheckActionEnable(m_Native, actID);
		}

		/// <summary>
		/// Same pass-through as CheckActionEnable, but asks the execute-time check.
		/// </summary>
		public unsafe int CheckActionExecute(uint actID)
		{
			return CHpdfDrmManager__CheckActionExecute(m_Native, actID);
		}

		public unsafe void NotifySupportedInterfaceVersion()
		{
			CHpdfDrmManager__NotifySupportedInterfaceVersion(m_Native);
		}


		/// <summary>
		/// Returns the native registration result unchanged.
		/// </summary>
		public unsafe int RegisterDRMModule()
		{
			return CHpdfDrmManager__RegisterDRMModule(m_Native);
		}
		
		
		#endregion


	}
}
