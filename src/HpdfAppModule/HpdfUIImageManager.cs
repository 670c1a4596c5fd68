using System;

namespace HpdfAppModule
{
	/// <summary>
	/// Image helper of a frame. Like HpdfUIHelper it only holds the frame, which owns the native side.
	/// </summary>
	public class HpdfUIImageManager : IDisposable
	{
		private HpdfFrameProxy m_Frame;

		public HpdfUIImageManager(HpdfFrameProxy frame)
		{
			m_Frame = frame;
		}

		protected virtual void Dispose(bool disposing) 
		{ 
			if ( disposing )
			{
				m_Frame = null;
			}
		} 

		public void Dispose() 
		{ 
			Dispose(true); 
			GC.SuppressFinalize(this); 
		} 
	}
}
