/*
 * Drives the proxies against the engine that HpdfLoader loads, the way the host does. StartTests
 * checks the start rules of InitInstance and how Dispose undoes them. EngineTests starts an app
 * with a site and one active frame in its constructor and destroys them in Dispose, so each test
 * begins from the same state. Several tests destroy the fixture frame early to see each proxy's
 * fallback answers. Dispose must then accept destroying that frame a second time.
 */
using System;
using System.Reflection;
using HpdfAppModule;
using TalretecOfficeModule;
using TalretecParameterSetModule;
using Xunit;

namespace HpdfAppModule.Tests
{
	/// <summary>
	/// An empty site is enough for InitInstance to succeed in these tests.
	/// </summary>
	internal class Site : IOfficeFrameworkSiteCli
	{
	}

	/// <summary>
	/// The start of the module, as the host does it.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void InitInstanceNeedsASiteOnceAndExitInstanceUndoesIt()
		{
			HpdfAppProxy app = new HpdfAppProxy();
			// Without a site the app stays unstarted and hands out no frame.
			Assert.False(app.InitInstance(null));
			Assert.Null(app.CreateNewFrame());

			Assert.True(app.InitInstance(new Site()));
			// Once started, a second InitInstance succeeds even without a site.
			Assert.True(app.InitInstance(null));

			// Dispose runs ExitInstance, so the next InitInstance runs the whole setup again.
			app.Dispose();
			Assert.False(app.InitInstance(null));
			Assert.True(app.InitInstance(new Site()));
		}
	}

	/// <summary>
	/// The proxies over the engine, each test from an app started with a site and one active frame.
	/// </summary>
	public class EngineTests : IDisposable
	{
		private readonly HpdfAppProxy m_App = new HpdfAppProxy();
		private readonly HpdfFrameProxy m_Frame;

		public EngineTests()
		{
			// xUnit creates a new instance for each test, so every test gets its own start and
			// frame.
			Assert.True(m_App.InitInstance(new Site()));
			m_Frame = m_App.CreateNewFrame();
			m_App.SetActiveFrame(m_Frame);
		}

		public void Dispose()
		{
			m_App.DestroyFrame(m_Frame);
			m_App.Dispose();
		}

		/// <summary>
		/// Reads the private m_pFrame field of the HpdfActionManager instance by reflection.
		/// Pointer.Unbox turns the boxed pointer into an address that can be compared with a
		/// frame's native pointer.
		/// </summary>
		private static unsafe IntPtr ActionManagerFrame()
		{
			FieldInfo field = typeof(HpdfActionManager).GetField("m_pFrame", BindingFlags.NonPublic | BindingFlags.Instance);
			return (IntPtr)Pointer.Unbox(field.GetValue(HpdfActionManager.GetInstance()));
		}

		[Fact]
		public unsafe void FramesAreCreatedActivatedAndDestroyed()
		{
			Assert.NotNull(m_Frame);
			Assert.True(m_Frame.GetNativeFrame() != null);
			// Creating and activating a frame points the action manager at that frame.
			Assert.Equal((IntPtr)m_Frame.GetNativeFrame(), ActionManagerFrame());
			Assert.NotNull(m_Frame.GetTranslateManager());
			Assert.NotNull(m_Frame.GetUIImageManager());
			m_Frame.OnInitIdle();

			// A newly created frame becomes the action manager's frame even before SetActiveFrame
			// is called.
			HpdfFrameProxy second = m_App.CreateNewFrame();
			Assert.Equal((IntPtr)second.GetNativeFrame(), ActionManagerFrame());
			// Both calls must accept null without throwing.
			m_App.SetActiveFrame(null);
			m_App.DestroyFrame(null);

			m_App.SetActiveFrame(second);
			m_App.DestroyFrame(second);
			// DestroyFrame clears the proxy's native pointer, and with no frame the view's zoom
			// reads 0.
			Assert.True(second.GetNativeFrame() == null);
			Assert.Equal(0, new HpdfViewProxy().GetZoomSize());

			// After Dispose the frame proxy hands out no helpers.
			second.Dispose();
			Assert.Null(second.GetUIHelper());
			Assert.Null(second.GetTranslateManager());
			Assert.Null(second.GetUIImageManager());
		}

		[Fact]
		public void LicenceIsTheEnginesAnswer()
		{
			// The licence answer is the engine's: setting it to true still reads false.
			m_App.SetLicenseValid(true);
			Assert.False(m_App.IsLicenseValid());
		}

		[Fact]
		public void SmartDictionarySettingIsReadAndSaved()
		{
			HpdfDictionaryServiceManagerProxy dictionary = m_App.GetDictionaryServiceManager();
			Assert.True(dictionary.GetSmartDictionarySearchesForSelectText());
			dictionary.SaveSmartDictionaryConfig();
			m_App.SaveAppDataOnBeforeTerminate();
			dictionary.Dispose();
		}

		[Fact]
		public void DrmRestrictsNothingWithoutAModule()
		{
			HpdfDrmManagerProxy drm = m_App.GetDrmManager();
			drm.NotifyInitApp();
			drm.NotifyActiveWindow();
			drm.NotifySupportedInterfaceVersion();
			Assert.Equal(0, drm.RegisterDRMModule());
			Assert.Equal(1, drm.CheckActionEnable(42));
			Assert.Equal(1, drm.CheckActionExecute(42));
			drm.Dispose();
		}

		[Fact]
		public void TransitionSettingsComeBack()
		{
			HpdfTransitionManagerProxy transition = m_App.GetTransitionManager();
			// Transition 1 has attributes at indices 0 to 3, so index 4 is out of range and gives
			// -1.
			Assert.Equal(4, transition.GetAttributeCount(1));
			Assert.Equal(1, transition.GetAttributeType(1));
			Assert.Equal(3, transition.GetAttributeID(1, 3));
			Assert.Equal(-1, transition.GetAttributeID(1, 4));
			Assert.Equal(2, transition.ConvertDirToAtt(1, 2));
			Assert.Equal(2, transition.ConvertAttToDir(1, 2));
			Assert.True(transition.ExistTransitionModule());

			// -1 must survive the unsigned round trip through the engine.
			transition.SetSelectMonitorIndex(-1);
			Assert.Equal(-1, transition.GetSelectMonitorIndex());
			transition.SetSelectMonitorIndex(1);
			Assert.Equal(1, transition.GetSelectMonitorIndex());

			transition.SetTransitionType(5);
			transition.SetDirection(3);
			transition.SetDuration(750);
			Assert.Equal(5, transition.GetTransitionType());
			Assert.Equal(3, transition.GetDirection());
			Assert.Equal(750, transition.GetDuration());
			transition.Dispose();
		}

		[Fact]
		public void ViewKeepsWhatItIsToldAndFallsBackWithoutAFrame()
		{
			HpdfViewProxy view = new HpdfViewProxy();
			// A fresh view starts at zoom 100 and without focus.
			Assert.Equal(100, view.GetZoomSize());
			Assert.False(view.HasFocus());
			view.SetFocus();
			Assert.True(view.HasFocus());

			view.SetZoomSize(150);
			view.SetZoomType(2);
			view.SetViewLayout(3);
			view.SetViewBackgroundColor(0xFFFFFF);
			view.OnScroll(1, 5, 20);
			view.InvalidateEngine(true);
			view.ResumePaint();
			Assert.Equal(150, view.GetZoomSize());
			Assert.Equal(400, view.GetZoomMaxSize());
			Assert.Equal(10, view.GetZoomMinSize());
			Assert.Equal(2, view.GetZoomType());
			Assert.Equal(3, view.GetViewLayout());
			Assert.Equal(0, view.GetCurrentSelectedSectionType());
			Assert.Equal(0, view.GetSelectedPageByPopupMenu());

			// Once the fixture frame is gone, setters have no effect and getters fall back: zoom
			// 0, every other value -1, and no focus.
			m_App.DestroyFrame(m_Frame);
			view.SetFocus();
			view.SetZoomSize(150);
			Assert.Equal(0, view.GetZoomSize());
			Assert.Equal(new[] { -1, -1, -1, -1, -1, -1 }, new[] { view.GetZoomMaxSize(), view.GetZoomMinSize(), view.GetZoomType(), view.GetViewLayout(), view.GetCurrentSelectedSectionType(), view.GetSelectedPageByPopupMenu() });
			Assert.False(view.HasFocus());
			view.Dispose();
		}

		[Fact]
		public void UIHelperAnswersForItsFrameAndFallsBackAfterIt()
		{
			HpdfUIHelper helper = m_Frame.GetUIHelper();
			Assert.True(helper.IsCheckedAction(7));
			Assert.True(helper.IsAvailableProperty(2));
			// Control 1, group 0 has items 0 to 2, so item 3 is refused and the selection stays at
			// 2.
			Assert.Equal(3, helper.GetItemCount(1, 0));
			Assert.Equal(0, helper.GetSelectedItemIndex(1, 0));
			Assert.True(helper.ApplyItem(1, 0, 2));
			Assert.False(helper.ApplyItem(1, 0, 3));
			Assert.Equal(2, helper.GetSelectedItemIndex(1, 0));

			using (TalretecParameterSet set = new TalretecParameterSet())
			{
				Assert.True(helper.GetItemSet(1, 0, 1, set));
				Assert.False(helper.GetItemSet(1, 0, 1, null));

				// With the frame destroyed, every helper call falls back to false, 0 or -1.
				m_App.DestroyFrame(m_Frame);
				Assert.False(helper.GetItemSet(1, 0, 1, set));
			}
			Assert.False(helper.IsCheckedAction(7));
			Assert.False(helper.ApplyItem(1, 0, 2));
			Assert.False(helper.IsAvailableProperty(2));
			Assert.Equal(0, helper.GetItemCount(1, 0));
			Assert.Equal(-1, helper.GetSelectedItemIndex(1, 0));
		}

		[Fact]
		public unsafe void DocumentIsTheActiveFramesOnly()
		{
			// The document belongs to the current frame, so destroying that frame leaves none.
			HpdfDocumentProxy document = new HpdfDocumentProxy();
			Assert.True(document.GetNative() != null);
			m_App.DestroyFrame(m_Frame);
			Assert.True(document.GetNative() == null);
		}

		[Fact]
		public void PrinterAndProductProfileManagersAreHandedOut()
		{
			// The using blocks dispose both proxies before the fixture shuts down.
			using (HpdfPrinterManagerProxy printer = m_App.GetPrinterManager())
			using (HpdfProductProfileManagerProxy profile = m_App.GetProductProfileManager())
			{
				Assert.NotNull(printer);
				Assert.NotNull(profile);
			}
		}
	}
}
