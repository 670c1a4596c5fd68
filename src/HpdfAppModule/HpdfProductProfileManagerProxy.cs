using System;

namespace HpdfAppModule
{
	/// <summary>
	/// CHpdfProductProfileManager를 C#에서 사용하기 위한 Wrapper 클래스입니다.
	/// </summary>
	public partial class HpdfProductProfileManagerProxy : IDisposable
	{
		private unsafe CHpdfProductProfileManager* m_Native;

		/// <summary>
		/// Holds the app's product profile manager pointer; disposal only clears it.
		/// </summary>
		public unsafe HpdfProductProfileManagerProxy()
		{
			m_Native = CHpdfApp__GetProductProfileManager(HpdfLoader.HpdfGetApp());
		}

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

		private unsafe void DestroyNative() 
		{ 
			// CHpdfApp 에서 해제되므로 수정 불필요.
			if(m_Native != null)
				m_Native = null;
		} 
	}
}
