/*
 * Declares the engine exports of a frame's UI helper. They cover checked actions, item counts and
 * the selected item per control ID and group index. They also copy an item into a parameter set,
 * apply an item and test property availability.
 */
using System;
using System.Runtime.InteropServices;
using TalretecParameterSetModule;

namespace HpdfAppModule
{
	public partial class HpdfUIHelper
	{
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe CHpdfUIHelper* CHpdfFrame_GetUIHelper(CHpdfFrame* frame);

		[DllImport(HpdfLoader.EngineDll)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool CHpdfUIHelper_IsCheckedAction(CHpdfUIHelper* helper, int actionId);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfUIHelper_GetItemCount(CHpdfUIHelper* helper, int ctrlId, int groupIndex);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfUIHelper_GetSelectedItemIndex(CHpdfUIHelper* helper, int ctrlId, int groupIndex);

		/// <summary>
		/// set is the native parameter set to fill. The tests expect false for a null set and after
		/// the frame is destroyed.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool CHpdfUIHelper_GetItemSet(CHpdfUIHelper* helper, int ctrlId, int groupIndex, int itemIndex, ITalretecParameterSet* set);

		/// <summary>
		/// Control 1, group 0 has 3 items, so the tests see item 2 applied, item 3 refused, and 2
		/// left selected.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool CHpdfUIHelper_ApplyItem(CHpdfUIHelper* helper, int ctrlId, int groupIndex, int itemIndex);

		[DllImport(HpdfLoader.EngineDll)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern unsafe bool CHpdfUIHelper_IsAvailableProperty(CHpdfUIHelper* helper, int propertyCategory);
	}
}
