/*
 * Empty base class for the marshaling context nodes, with a static flag that starts as true.
 */
namespace msclr.interop
{
	internal class context_node_base
	{
		public context_node_base()
		{
		}

		public static bool _Needs_Context = true;
	}
}
