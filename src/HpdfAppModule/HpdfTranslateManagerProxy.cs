/*
 * TranslateData copies one translation item out of native memory into managed fields.
 * HpdfTranslateManagerProxy keeps the login and cancel-session flags purely in managed fields. It
 * reaches the native translate manager through the owning frame on each request, so it follows
 * that frame's current pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
 
	public class TranslateData
	{
		public int itemID;
		public string shapeName;
		public int paraIndex;
		public string originText;
		public string translatedText;
		public int start;
		public int end;
		public int row;
		public int col;

		public bool isModify;

		/// <summary>
		/// Each ushort pointer is read as a null-terminated UTF-16 string and copied, so the object
		/// does not depend on the native buffers after construction.
		/// </summary>
		unsafe public TranslateData(int nItemID, ushort* nShapeName, int nParaIndex, ushort* nOriginText, ushort* nTranslatedText, int nStart, int nEnd, int nRow, int nCol, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool modify)
		{
			itemID = nItemID;
			// A null pointer produces an empty string here, not null.
			shapeName = new string((char*)nShapeName);
			paraIndex = nParaIndex;
			originText = new string((char*)nOriginText);
			translatedText = new string((char*)nTranslatedText);
			start = nStart;
			end = nEnd;
			row = nRow;
			col = nCol;
			isModify = modify;	
		}
	} 

	/// <summary>
	/// CHpdfTranslateManager를 C#에서 사용하기 위한 Wrapper 클래스입니다. HwpViewer에서 번역 기능 처리시 사용됩니다.
	/// </summary>

	public partial class HpdfTranslateManagerProxy : IDisposable
	{
		private HpdfFrameProxy m_FrameProxy;
		private bool m_Login;
		private bool m_CancelSessionCheck;

		#region 생성자, 파괴자

		public HpdfTranslateManagerProxy(HpdfFrameProxy frame)
		{
			// Holds the owning frame, through which GetNative reaches the native manager.
			m_FrameProxy = frame;
			m_Login = false;
			m_CancelSessionCheck = false;   
		}

		#endregion


		#region 소멸

		protected virtual void Dispose(bool disposing) 
		{ 
			if ( disposing ) { 
				Destruct();
			} else { 
				Destruct();
			} 
		} 

		public void Dispose() 
		{ 
			Dispose(true); 
			GC.SuppressFinalize(this); 
		} 

		/// <summary>
		/// Nothing to release, because the native translate manager is not allocated by this proxy.
		/// </summary>
		private void Destruct() 
		{
			// CHpdfTranslateManager가 Frame에서 new로 할당을 받지 않으므로 HpdfTranslateManagerProxy클래스에서 해제할 필요가 없음.
		} 
		#endregion

		#region 맴버 변수

		/// <summary>
		/// Only stores the flag; no native call is made.
		/// </summary>
		public void SetLogin([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool login)
		{
			m_Login =  login;
		}

		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool GetLogin()
		{
			return m_Login;
		} 
	

		[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool IsCancelSessionCheck()
		{
			return m_CancelSessionCheck; 
		}
		
		public void SetCancelSessionCheck([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool cancelSessionCheck)
		{
			m_CancelSessionCheck = cancelSessionCheck; 
		}



	
		#endregion

		/// <summary>
		/// Returns whatever the native call returns for the frame's current pointer. That pointer
		/// is null after the frame's Destroy.
		/// </summary>
		unsafe private IHpdfTranslateManager* GetNative()
		{
			return CHpdfFrame__GetTranslateManager(m_FrameProxy.GetNativeFrame());
		}       	
	}
}
