using System;

namespace HpdfAppModule
{
	/// <summary>
	/// CHpdfPrinterManager를 C#에서 사용하기 위한 Wrapper 클래스입니다.
	/// </summary>
	public partial class HpdfPrinterManagerProxy : IDisposable
	{
		private unsafe CHpdfPrinterManager*		m_Native;

		/// <summary>
		/// Borrows the app's printer manager; this proxy never frees it.
		/// </summary>
		public unsafe HpdfPrinterManagerProxy()
		{
			m_Native = CHpdfApp__GetPrinterManager(HpdfLoader.HpdfGetApp());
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

		/// <summary>
		/// Only clears the pointer, so repeated disposal does nothing and the native manager stays
		/// with the app.
		/// </summary>
		private unsafe void DestroyNative() 
		{ 
			// CHpdfApp 에서 해제되므로 수정 불필요.
			if(m_Native != null)
				m_Native = null;
		} 

	}
}
