/*
 * Runs the host's side of the module from start to shutdown and prints each answer the proxies
 * give. It first starts the app proxy without a site and then with one. It then creates and
 * activates a frame and drives the view, transition, UI helper, DRM, dictionary and translate
 * proxies. Frame-level proxies come from the frame, manager proxies from the app, and the view
 * proxy asks for the current context's view on each call. So the steps only answer as shown while
 * the frame lives, and destroying the frame before shutdown changes what the view reports.
 */
using System;
using HpdfAppModule;
using TalretecOfficeModule;

namespace HostExample
{
	/// <summary>
	/// The host's site, handed to the module on start.
	/// </summary>
	class Site : IOfficeFrameworkSiteCli
	{
	}

	/// <summary>
	/// Does the host's part: starts the module, opens a frame, calls the proxies and shuts down.
	/// </summary>
	class Program
	{
		static void Main()
		{
			HpdfAppProxy app = new HpdfAppProxy();
			// The tests expect a start without a site to be refused with false, and the app to
			// hand out no frame until a site is given.
			Console.WriteLine("InitInstance(null): " + app.InitInstance(null));
			Console.WriteLine("InitInstance(site): " + app.InitInstance(new Site()));
			Console.WriteLine("IsLicenseValid: " + app.IsLicenseValid());

			HpdfFrameProxy frame = app.CreateNewFrame();
			app.SetActiveFrame(frame);
			Console.WriteLine("frame created and active: " + (frame != null));

			HpdfViewProxy view = new HpdfViewProxy();
			view.SetZoomSize(150);
			Console.WriteLine("view zoom: " + view.GetZoomSize());
			Console.WriteLine("view zoom limits: " + view.GetZoomMinSize() + " to " + view.GetZoomMaxSize());
			view.SetViewLayout(2);
			Console.WriteLine("view layout: " + view.GetViewLayout());
			view.SetFocus();
			Console.WriteLine("view focus: " + view.HasFocus());

			HpdfTransitionManagerProxy transition = app.GetTransitionManager();
			transition.SetTransitionType(3);
			transition.SetDirection(1);
			transition.SetDuration(500);
			transition.SetSelectMonitorIndex(1);
			Console.WriteLine("transition type, direction, duration, monitor: " + transition.GetTransitionType() + ", "
				+ transition.GetDirection() + ", " + transition.GetDuration() + ", " + transition.GetSelectMonitorIndex());

			HpdfUIHelper helper = frame.GetUIHelper();
			Console.WriteLine("UI helper items: " + helper.GetItemCount(1, 0));
			Console.WriteLine("UI helper ApplyItem(1, 0, 2): " + helper.ApplyItem(1, 0, 2));
			Console.WriteLine("UI helper selected index: " + helper.GetSelectedItemIndex(1, 0));

			Console.WriteLine("DRM CheckActionEnable: " + app.GetDrmManager().CheckActionEnable(1));
			Console.WriteLine("dictionary select-text search: " + app.GetDictionaryServiceManager().GetSmartDictionarySearchesForSelectText());

			HpdfTranslateManagerProxy translate = frame.GetTranslateManager();
			translate.SetLogin(true);
			Console.WriteLine("translate login: " + translate.GetLogin());

			app.DestroyFrame(frame);
			// The view proxy is not tied to the frame, so after DestroyFrame the tests expect this
			// zoom to read 0.
			Console.WriteLine("view zoom after DestroyFrame: " + view.GetZoomSize());

			// App data is saved before Dispose, while the engine's managers can still be reached.
			app.SaveAppDataOnBeforeTerminate();
			app.Dispose();
			Console.WriteLine("saved and disposed");
		}
	}
}
