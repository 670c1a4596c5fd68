/*
 * Forwards UI queries for control items and actions to the frame's native UI helper. Every call
 * first looks up the helper through the frame. When no native frame exists, the call returns a
 * fallback value and makes no native call: false, 0 or -1 depending on the method.
 */
using System;
using System.Runtime.InteropServices;
using TalretecParameterSetModule;

namespace HpdfAppModule
{
	/// <summary>
	/// Plain holder for a clipboard format value, a medium value and a description.
	/// </summary>
	public class ClipboardData
	{
		public UInt32 Cf;
		public UInt32 Tymed;
		public String Desc;
	}

	/// <summary>
	/// CHpdfUIHelper를 C#에서 사용하기 위한 Wrapper 클래스입니다.
	/// </summary>
	public partial class HpdfUIHelper : IDisposable
	{
		private HpdfFrameProxy m_Frame;

		public HpdfUIHelper(HpdfFrameProxy frame)
		{
			m_Frame = frame;
		}

		/// <summary>
		/// Only the explicit-disposal path clears the frame reference.
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{ 
			if ( disposing )
			{
				Destruct();
			}
		} 

		public void Dispose() 
		{ 
			Dispose(true); 
			GC.SuppressFinalize(this); 
		} 
		
		private void Destruct()
		{
			ReleaseNative();
		}

		private void ReleaseNative() 
		{ 
            m_Frame = null;
		} 

		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]  
		public unsafe bool IsCheckedAction(int actionId)
		{
			CHpdfUIHelper* uiHelper = GetNative();
            if(uiHelper == null)
				return false;
			else
				return CHpdfUIHelper_IsCheckedAction(uiHelper, actionId);		
		}

		public unsafe int GetItemCount(int ctrlId, int groupIndex)
		{
			CHpdfUIHelper* uiHelper = GetNative();
            if (uiHelper == null)
				return 0;
			else
				return CHpdfUIHelper_GetItemCount(uiHelper, ctrlId, groupIndex);
		}

		public unsafe int GetSelectedItemIndex(int ctrlId, int groupIndex)
		{
			CHpdfUIHelper* uiHelper = GetNative();
            // -1 signals that no helper is available, because no native frame exists.
            if (uiHelper == null)
				return -1;
			else
				return CHpdfUIHelper_GetSelectedItemIndex(uiHelper, ctrlId, groupIndex);
		}

		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool GetItemSet(int ctrlId, int groupIndex, int itemIndex, TalretecParameterSet set )
		{
			CHpdfUIHelper* uiHelper = GetNative();
            if (uiHelper == null)
				return false;

			// A null parameter set also yields false, and no native call is made.
			if(set == null)
				return false;

			// set.GetNative() points to the interface pointer, so one dereference yields the
			// native parameter set.
			ITalretecParameterSet* nativeSet = *(ITalretecParameterSet**)set.GetNative();

			return CHpdfUIHelper_GetItemSet(uiHelper, ctrlId, groupIndex, itemIndex, nativeSet);
		}
		
		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool ApplyItem(int ctrlId, int groupIndex, int itemIndex)
		{
			CHpdfUIHelper* uiHelper = GetNative();
            if (uiHelper == null)
				return false;

			return CHpdfUIHelper_ApplyItem(uiHelper, ctrlId, groupIndex, itemIndex);
		}

		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool IsAvailableProperty(int propertyCategory)
		{
			CHpdfUIHelper* uiHelper = GetNative();
            if (uiHelper == null)
				return false;

			return CHpdfUIHelper_IsAvailableProperty(uiHelper, propertyCategory);
		}
		
		/// <summary>
		/// The frame's native helper, or null once the frame is destroyed.
		/// </summary>
		private unsafe CHpdfUIHelper* GetNative() 
		{
            // A null frame pointer here means Destroy has run or InitNative has not.
            CHpdfFrame* nativeFrame = m_Frame.GetNativeFrame();

            if (nativeFrame == null)
                return null;
            else
			    return CHpdfFrame_GetUIHelper(nativeFrame);
		}
	}
}
