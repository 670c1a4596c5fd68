namespace HpdfAppModule
{
	// Opaque types of the native engine. They are used only behind pointers, so they hold nothing.

	public struct CHpdfApp {}
	public struct CHpdfFrameManager {}
	public struct IHpdfFrame {}
	public struct CHpdfFrame {}
	public struct CHpdfDictionaryServiceManager {}
	public struct CHpdfDrmManager {}
	public struct CHpdfPrinterManager {}
	public struct CHpdfProductProfileManager {}
	public struct CHpdfTransitionManager {}
	public struct IHpdfTranslateManager {}
	public struct CHpdfUIHelper {}
	public struct CHpdfView {}
	public struct IHpdfViewSite {}
	public struct IHpdfDocument {}
	public struct HpdfFrameSiteProxy {}
	public struct HpdfViewSiteProxy {}
}
