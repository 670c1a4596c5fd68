using System;

namespace HpdfAppModule
{
	/// <summary>
	/// Password와 관련한 예외
	/// </summary>
	[Serializable]
	public class HpdfPasswordException : Exception
	{
		/// <summary>
		/// These exceptions carry no message or data; the type alone tells the caller what failed.
		/// </summary>
		public HpdfPasswordException() : base()
		{
		}
	}

	/// <summary>
	/// 파일 포멧과 관련한 예외
	/// </summary>
	[Serializable]
	public class HpdfFileFormatError : Exception
	{
		public HpdfFileFormatError() : base()
		{
		}
	}

	/// <summary>
	/// 파일 IO Error
	/// </summary>
	[Serializable]
	public class HpdfFileIOError : Exception
	{
		public HpdfFileIOError() : base()
		{
		}
	}

	/// <summary>
	/// 보안 스키마 문제
	/// </summary>
	[Serializable]
	public class HpdfSecuritySchemeError : Exception
	{
		public HpdfSecuritySchemeError() : base()  
		{
		}
	}

    /// <summary>
    /// Derives from HpdfFileIOError, so handlers for that type also catch output-file open
    /// failures.
    /// </summary>
    [Serializable]
    public class HpdfOutputFileOpenError : HpdfFileIOError
    {
        public HpdfOutputFileOpenError() : base()
        {
        }
    }

}
