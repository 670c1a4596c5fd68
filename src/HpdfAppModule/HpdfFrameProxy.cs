/*
 * Pairs a native frame with its managed helpers. The constructor creates a translate manager, a UI
 * helper and an image manager, and each receives this frame as a back-reference. Teardown has two
 * separate steps. Destroy, called by HpdfAppProxy.DestroyFrame, destroys the native frame and
 * clears the pointer, after which the UI helper's native lookups return null. Dispose releases the
 * native engine site and disposes the helpers. Each release clears its field, so repeating either
 * step is harmless.
 */
using System;
namespace HpdfAppModule
{
	public partial class HpdfFrameProxy : IDisposable
	{
		private	HpdfAppProxy					m_HpdfApp				;
		private	unsafe CHpdfFrame*				m_pFrame				;
		private IHpdfFrameSiteProxy				m_HpdfFrameSite			;
		private	unsafe HpdfFrameSiteProxy*		m_HpdfFrameEngineSite	;
		private HpdfTranslateManagerProxy		m_HpdfTranslateManager	;
		private HpdfUIHelper					m_UIHelper				;
 		private HpdfUIImageManager				m_UIImageManager		;  

		/// <summary>
		/// The helpers are created before InitNative supplies the native frame, so their native
		/// lookups must handle a null frame.
		/// </summary>
		public HpdfFrameProxy(HpdfAppProxy HpdfApp)
		{
			m_HpdfApp= HpdfApp;
			m_HpdfTranslateManager = new HpdfTranslateManagerProxy(this);  
			m_UIHelper = new HpdfUIHelper(this);
			m_UIImageManager = new HpdfUIImageManager(this);   
		}

		protected virtual void Dispose(bool disposing) 
		{ 
			if ( disposing ) { 
				Destruct();
			} else { 
				ReleaseNative();
			} 
		} 

		public void Dispose() 
		{ 
			Dispose(true); 
			System.GC.SuppressFinalize(this); 
		} 
		
		private void Destruct()
		{
			 ReleaseNative();
		}

		private unsafe void ReleaseNative() 
		{ 
			m_HpdfApp = null;
			m_HpdfFrameSite = null;
			if(m_HpdfFrameEngineSite != null)
			{ 
				// The native site is destroyed and deleted. The field is cleared afterwards, so a
				// second call skips this block.
				HpdfFrameSiteProxy__Destroy(m_HpdfFrameEngineSite);
				delete(m_HpdfFrameEngineSite);
				m_HpdfFrameEngineSite = null;
			}

			if(m_HpdfTranslateManager != null) 
			{
				m_HpdfTranslateManager.Dispose();
				m_HpdfTranslateManager = null;
			}
			if(m_UIHelper != null) 
			{
				m_UIHelper.Dispose();
				m_UIHelper = null; 
			}
			if(m_UIImageManager != null)
			{
				m_UIImageManager.Dispose();
				m_UIImageManager = null;  
			}
		} 

		public unsafe void Destroy()		
		{
			if (m_pFrame != null)
			{
				// After this the pointer is null, so HpdfUIHelper calls return their fallback
				// values.
				CHpdfFrame_Destroy(m_pFrame, null);
				m_pFrame = null;
			}
		}

		public unsafe void InitNative(CHpdfFrame* pFrame)
		{
			m_pFrame = pFrame;
			// Overwrites the single action manager's frame, so the most recently initialized frame
			// takes effect.
			HpdfActionManager.GetInstance().SetNativeFrame(pFrame);
		}

		public unsafe CHpdfFrame* GetNativeFrame()
		{
			return m_pFrame;
		}

		public IHpdfFrameSiteProxy GetFrameSiteProxy()
		{
			return m_HpdfFrameSite;
		}


		public unsafe void OnInitIdle()
		{
			// Goes through the application's dictionary manager, not through this frame.
			CHpdfDictionaryServiceManager__OnInitIdle(CHpdfApp__GetDictionaryServiceManager(HpdfLoader.HpdfGetApp()));
		}

		public HpdfTranslateManagerProxy GetTranslateManager() 
		{
			return m_HpdfTranslateManager;
		} 

		public HpdfUIHelper GetUIHelper() 
		{
			return m_UIHelper;
		} 

		public HpdfUIImageManager GetUIImageManager()
		{
			return m_UIImageManager;  
		}   
	}
}
