/*
 * Wraps the native application object, and InitInstance must run before the frame methods are
 * used. CreateNewFrame asks the frame manager for a native frame and wraps it in an
 * HpdfFrameProxy. InitNative on that proxy also registers the pointer with HpdfActionManager.
 * DestroyFrame reverses this: the proxy destroys its native frame, and then the frame manager
 * releases the same pointer. The Get...Manager methods build a new proxy on each call. Each of
 * those proxies looks up its native manager from the application pointer and does not own it.
 */
using System;
using System.Runtime.InteropServices;
using TalretecOfficeModule;

namespace HpdfAppModule
{
	/// <summary>
	/// .NET에서 CHpdfApp의 C++에서 제공하는 API를 사용하기 위한 Wrapping클래스 입니다
	/// </summary>
	public partial class HpdfAppProxy : IDisposable
	{
		/// <summary>
		/// Static, so it is shared by every HpdfAppProxy instance.
		/// </summary>
		public static System.Object mLock = new System.Object();

		private unsafe CHpdfApp*					m_Impl;
		private int											m_IsInit; 
    private unsafe TalretecOfficeUtil.IOfficeFrameworkSite *m_OfficeFrameworkSite;

		public unsafe HpdfAppProxy()
		{
			m_Impl = null;
			m_IsInit = 0;
		}

		protected virtual void Dispose(bool disposing)
		{ 
			if ( disposing ) 
			{
				// Because the field is static, disposing one proxy clears it for all instances,
				// and later disposals skip this block.
				if (mLock != null)
				{
					(mLock as IDisposable)?.Dispose();

					mLock = null;
				}
				ExitInstance(); 
			} 
			else 
			{ 
				ExitInstance(); 
			} 
		} 

		public void Dispose() 
		{ 
			Dispose(true); 
			GC.SuppressFinalize(this); 
		} 

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool InitInstance(IOfficeFrameworkSiteCli officeFrameworkSite)
 
		{ 
			// m_IsInit holds the native init result, and nonzero means success. A failed init
			// leaves it at 0, so the next call tries again instead of returning early.
			if( m_IsInit != 0 )
				return true; 

			// The managed site is turned into a native site pointer, which the native init call
			// receives.
			m_OfficeFrameworkSite = (TalretecOfficeUtil.IOfficeFrameworkSite*)SiteCreator.CreateOfficeFrameworkSite(officeFrameworkSite).ToPointer();
			m_IsInit = HpdfApp__Init(HpdfLoader.HpdfGetApp(), HpdfLoader.GetHpdfAppInstance(), m_OfficeFrameworkSite);
			m_Impl = HpdfLoader.HpdfGetApp();

			return m_IsInit != 0;
		}  

		public unsafe HpdfFrameProxy CreateNewFrame()
		{
			// Returns null when no frame manager exists yet, so callers must check the result.
			CHpdfFrameManager* nativeFrameManager = CHpdfApp__GetFrameManager(HpdfLoader.HpdfGetAppCtx());

			if(nativeFrameManager == null)
				return null;

			// The frame is requested with ProductType.Hpdf, and a null result is passed back to
			// the caller as null.
			IHpdfFrame* iHpdfFrame = CHpdfFrameManager__CreateFrame(nativeFrameManager, ProductType.Hpdf);
			if (iHpdfFrame == null)
				return null;

			HpdfFrameProxy hpdfFrameProxy = new HpdfFrameProxy(this);
			hpdfFrameProxy.InitNative((CHpdfFrame*)iHpdfFrame);

			return hpdfFrameProxy;
		}

		public unsafe void DestroyFrame(HpdfFrameProxy frameProxy)
		{
			if (frameProxy != null) 
			{
				// Read before Destroy, because Destroy sets the proxy's pointer to null. The frame
				// manager still needs the original pointer in order to release it.
				CHpdfFrame* nativeFrame = frameProxy.GetNativeFrame();
				frameProxy.Destroy();

				CHpdfFrameManager* nativeFrameManager = CHpdfApp__GetFrameManager(HpdfLoader.HpdfGetAppCtx());
				if(nativeFrameManager != null)
				{
					CHpdfFrameManager__ReleaseFrame(nativeFrameManager, nativeFrame);
				}
			}
		}

		public unsafe void SetActiveFrame(HpdfFrameProxy frameProxy)
		{
			if (frameProxy != null) 
			{
				CHpdfFrameManager* nativeFrameManager = CHpdfApp__GetFrameManager(HpdfLoader.HpdfGetAppCtx());
				if(nativeFrameManager != null)
				{
					CHpdfFrameManager__SetActiveFrame(nativeFrameManager, frameProxy.GetNativeFrame()); 
				}
			} 
		} 

		[return: MarshalAs(UnmanagedType.U1)]
		public bool CheckOpenFile(string filePath)
		{
			return false;
		}

		public void ClearMemory()
		{
		}


		// Printer Api Wrapper

		public HpdfPrinterManagerProxy GetPrinterManager()
		{
			// A new proxy is built on each call, but each one points at the same native manager,
			// which the application owns.
			return new HpdfPrinterManagerProxy();	
		}

		// Hpdf Drm 사용을 위한 Wrapper

		public HpdfDrmManagerProxy GetDrmManager()
		{
			return new HpdfDrmManagerProxy();	
		}

		// Hpdf Transition 사용을 위한 Wrapper

		public HpdfTransitionManagerProxy GetTransitionManager()
		{
			return new HpdfTransitionManagerProxy();
		}

		// Hpdf HpdfDictionaryServiceManager 사용을 위한 Wrapper

		public HpdfDictionaryServiceManagerProxy GetDictionaryServiceManager()
		{
			return new HpdfDictionaryServiceManagerProxy();
		}

		// Hpdf ProductProfile 사용을 위한 Wrapper

		public HpdfProductProfileManagerProxy GetProductProfileManager()
		{
			return new HpdfProductProfileManagerProxy();
		}

		/// <summary>
		/// 라이선스가 유효한지 확인
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsLicenseValid()
		{
			// Queries the native app object directly, not through the stored m_Impl.
			return HpdfApp__IsLicenseVAlid( HpdfLoader.HpdfGetApp() );
		}

		/// <summary>
		/// 라이선스 재확인
		/// </summary>
		public unsafe void SetLicenseValid([MarshalAs(UnmanagedType.U1)] bool isValid)
		{
			HpdfApp__SetLicenseValid( HpdfLoader.HpdfGetApp(), isValid );
		}

		public void SaveAppDataOnBeforeTerminate()
		{
			// Uses a freshly built dictionary proxy to persist the smart-dictionary settings.
			HpdfDictionaryServiceManagerProxy smartDictMgr = GetDictionaryServiceManager();
			smartDictMgr.SaveSmartDictionaryConfig();
		}
	}
}
