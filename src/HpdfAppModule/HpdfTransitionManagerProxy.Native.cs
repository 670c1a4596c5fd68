/*
 * Declares the engine exports of the transition manager. They look up a transition's attributes by
 * transition ID and convert between direction and attribute IDs. They also read and write the
 * selected type, direction, duration and monitor. Every call takes the manager pointer from
 * CHpdfApp__GetTransitionManager first.
 */
using System;
using System.Runtime.InteropServices;

namespace HpdfAppModule
{
	public partial class HpdfTransitionManagerProxy
	{
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe CHpdfTransitionManager* CHpdfApp__GetTransitionManager(CHpdfApp* app);

		/// <summary>
		/// For transition 1 the tests expect 4 attributes. So GetAttributeID accepts indices 0 to 3
		/// and gives -1 for index 4.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfTransitionManager__GetAttributeCount(CHpdfTransitionManager* manager, int transitionID);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfTransitionManager__GetAttributeType(CHpdfTransitionManager* manager, int transitionID);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfTransitionManager__GetAttributeID(CHpdfTransitionManager* manager, int transitionID, int index);

		/// <summary>
		/// For the tested case the two conversions undo each other: direction 2 maps to attribute
		/// 2, and attribute 2 maps back to direction 2.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfTransitionManager__ConvertDirToAtt(CHpdfTransitionManager* manager, int transitionID, int dir);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfTransitionManager__ConvertAttToDir(CHpdfTransitionManager* manager, int transitionID, int attributeID);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfTransitionManager__ExistTransitionModule(CHpdfTransitionManager* manager);

		/// <summary>
		/// The index crosses as an unsigned 32-bit value. The tests pass -1, which an unchecked
		/// cast turns into 4294967295 and which reads back as -1.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe uint CHpdfTransitionManager__GetSelectMonitorIndex(CHpdfTransitionManager* manager);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfTransitionManager__SetSelectMonitorIndex(CHpdfTransitionManager* manager, uint index);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfTransitionManager__GetTransitionType(CHpdfTransitionManager* manager);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfTransitionManager__SetTransitionType(CHpdfTransitionManager* manager, int type);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe uint CHpdfTransitionManager__GetDirection(CHpdfTransitionManager* manager);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfTransitionManager__SetDirection(CHpdfTransitionManager* manager, int direction);

		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe int CHpdfTransitionManager__GetDuration(CHpdfTransitionManager* manager);

		/// <summary>
		/// The duration is in milliseconds; the tests write 750 and read it back.
		/// </summary>
		[DllImport(HpdfLoader.EngineDll)]
		private static extern unsafe void CHpdfTransitionManager__SetDuration(CHpdfTransitionManager* manager, int ms);
	}
}
