/*
 * Keeps a single, lazily created action manager that remembers the native frame pointer it was
 * last given. HpdfFrameProxy.InitNative supplies that pointer, so the manager always refers to the
 * most recently initialized frame. Disposing it releases nothing.
 */
using System;
namespace HpdfAppModule
{
	/// <summary>
	/// CHpdfActionManager를 C#에서 사용하기 위한 Wrapper 클래스입니다. HwpViewer에서 액션 발생시 사용됩니다.
	/// </summary>
	public class HpdfActionManager : TalretecParameterSetModule.IActionManagerCli, IDisposable
	{
		private static HpdfActionManager	s_instance	= null;

		private unsafe CHpdfFrame*		m_pFrame;


		private HpdfActionManager(){}

		public static HpdfActionManager GetInstance()
		{
			// Created on first request; every later call returns that same instance.
			if( s_instance == null )
				s_instance = new HpdfActionManager();

			return s_instance;
		}

		public unsafe void SetNativeFrame(CHpdfFrame* pFrame)
		{
			m_pFrame = pFrame;
		}

		protected virtual void Dispose(bool disposing) 
		{
		} 

		public void Dispose() 
		{ 
			Dispose(true); 
			GC.SuppressFinalize(this); 
		} 
	}
}
