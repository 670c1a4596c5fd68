// Stand-in for the host's Hpdf.Define.View: the view only casts a scroll command to ScrollCode.
namespace Hpdf.Define.View
{
	public enum ScrollCode
	{
	}
}
