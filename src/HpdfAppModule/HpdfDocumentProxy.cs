using System;

namespace HpdfAppModule
{
	/// <summary>
	/// <br>CHpdfDocument를 C#에서 사용하기 위한 Wrapper 클래스입니다. HpdfView와 연동됩니다. </br>
	/// <br>CHpdfView를 wraping하기 위해 사용됩니다.</br>
	/// 문서의 모양(page 사이즈, page, 문단, 표, 그림, 글상자...)을 관리 합니다.
	/// </summary>
	public partial class HpdfDocumentProxy : IDisposable
	{
		private HpdfFrameProxy m_frame;

		public HpdfDocumentProxy()
		{
		}

		protected virtual void Dispose(bool disposing) 
		{
		} 

		public void Dispose() 
		{ 
			Dispose(true); 
			GC.SuppressFinalize(this); 
		}
	
		/// <summary>
		/// The document is looked up from the current app context on each call, not from a frame
		/// held by this proxy.
		/// </summary>
		public unsafe IHpdfDocument* GetNative()
		{
			return CHpdfApp__GetCtxDoc(HpdfLoader.HpdfGetAppCtx());
		}
	}
}
