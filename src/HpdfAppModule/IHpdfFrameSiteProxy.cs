namespace HpdfAppModule
{
	/// <summary>
	/// The managed site of a frame, as HpdfFrameProxy.GetFrameSiteProxy returns it.
	/// </summary>
	public interface IHpdfFrameSiteProxy
	{
	}
}
