/*
 * Wraps the application's native dictionary-service manager, which is fetched once in the
 * constructor. The native object belongs to the application, so disposal only clears the pointer.
 * After disposal, the methods pass a null pointer to the native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	/// <summary>
	/// CHpdfDictionaryServiceManager를 C#에서 사용하기 위한 Wrapper 클래스입니다.
	/// </summary>
	public partial class HpdfDictionaryServiceManagerProxy : IDisposable
	{
		private unsafe CHpdfDictionaryServiceManager* m_Native;

		public unsafe HpdfDictionaryServiceManagerProxy()
		{
			m_Native = CHpdfApp__GetDictionaryServiceManager(HpdfLoader.HpdfGetApp());
		}

		protected virtual void Dispose(bool disposing) 
		{ 
			if ( disposing ) { 
				// Both branches do the same thing, so finalization and explicit disposal behave
				// alike.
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

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetSmartDictionarySearchesForSelectText()
		{
			return CHpdfDictionaryServiceManager__GetSmartDictionarySearchesForSelectText(m_Native);
		}

		public unsafe void SaveSmartDictionaryConfig()
		{
			// Called by HpdfAppProxy.SaveAppDataOnBeforeTerminate.
			CHpdfDictionaryServiceManager__SaveSmartDictionaryConfig(m_Native);
		}
	}
}
