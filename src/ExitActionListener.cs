/*
 * Action listener that ends the whole process with exit status 0 when its event fires, with no
 * confirmation or saving first.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.awt.@event;
using java.util;

namespace net.norlero
{
	[IKVM.Attributes.Implements(new string[]
	{
		"java.awt.event.ActionListener"
	})]
	[SourceFile(null)]
	internal sealed class ExitActionListener : java.lang.Object, ActionListener, EventListener
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ExitActionListener()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void actionPerformed(ActionEvent e)
		{
			// Status 0 reports a normal termination.
			java.lang.System.exit(0);
		}
	}
}
