/*
 * Reads and writes transition settings on the application's native transition manager. The pointer
 * is fetched once in the constructor, and disposal only clears it. Values pass through unchanged
 * except for a few casts. The monitor index travels as unsigned on the native side, and the
 * module-exists flag is converted from an integer to a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	/// <summary>
	/// CHpdfTransitionManager을 C#에서 사용하기 위한 Wrapper 클래스입니다. 
	/// </summary>
	public partial class HpdfTransitionManagerProxy : IDisposable
	{
		private unsafe CHpdfTransitionManager* m_Native;
	
		public unsafe HpdfTransitionManagerProxy()
		{
			m_Native = CHpdfApp__GetTransitionManager(HpdfLoader.HpdfGetApp());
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
				m_Native = null;			// Friend class는 CHpdfApp::HpdfDestroy()에서 해제되므로 여기서 할 필요 없음.
		} 

	
		/// <summary>
		/// The attribute queries are keyed by transition id. GetAttributeID also takes a position
		/// within that transition's attributes.
		/// </summary>
		public unsafe int GetAttributeCount(int transitionID)
		{
			return CHpdfTransitionManager__GetAttributeCount(m_Native,transitionID);
		}
	
		public unsafe int GetAttributeType(int transitionID) 
		{
			return CHpdfTransitionManager__GetAttributeType(m_Native, transitionID);
		}

		public unsafe int GetAttributeID(int transitionID, int index)
		{
			return CHpdfTransitionManager__GetAttributeID( m_Native, transitionID, index );
		}

		/// <summary>
		/// ConvertDirToAtt and ConvertAttToDir map between a direction value and an attribute id
		/// for the given transition.
		/// </summary>
		public unsafe int  ConvertDirToAtt(int transitionID, int dir)
		{
			return CHpdfTransitionManager__ConvertDirToAtt( m_Native, transitionID, dir );
		}

		public unsafe int ConvertAttToDir(int transitionID, int attributeID)
		{
			return CHpdfTransitionManager__ConvertAttToDir( m_Native, transitionID, attributeID);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ExistTransitionModule()
		{
			// Any nonzero native value counts as true.
			return CHpdfTransitionManager__ExistTransitionModule(m_Native) != 0;
		}

		public unsafe int GetSelectMonitorIndex()
		{
			return (int)CHpdfTransitionManager__GetSelectMonitorIndex(m_Native);
		}

		public unsafe void SetSelectMonitorIndex(int index)
		{
			// The cast to UInt32 reinterprets negative values, so -1 reaches the native side as
			// 4294967295.
			CHpdfTransitionManager__SetSelectMonitorIndex(m_Native, (System.UInt32)index);
		}

	
		//GetTransitionType
		public unsafe int GetTransitionType()
		{
			return CHpdfTransitionManager__GetTransitionType(m_Native);
		}

		//SetTransitionType
		public unsafe void SetTransitionType(int type)
		{
			CHpdfTransitionManager__SetTransitionType(m_Native, type);
		}
	

		//GetDirection		
		public unsafe int GetDirection()
		{
			// The native direction value is cast to int before it is returned.
			return (int)CHpdfTransitionManager__GetDirection(m_Native);
		}

		//SetDirection
		public unsafe void SetDirection(int direction)
		{
			CHpdfTransitionManager__SetDirection(m_Native, direction);
		}

		//GetDuration
		public unsafe int GetDuration()
		{
			return CHpdfTransitionManager__GetDuration(m_Native);
		}
	
		//SetDuration
		public unsafe void SetDuration(int ms)
		{
			CHpdfTransitionManager__SetDuration(m_Native, ms);
		}
	}
}
