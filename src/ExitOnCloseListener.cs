/*
 * Ends the whole process with status 0 as soon as the user asks to close the window it is attached
 * to.
 */
namespace net.norlero
{
    using global::java.awt.@event;

    internal sealed class ExitOnCloseListener :
        WindowAdapter
    {
        internal ExitOnCloseListener()
        {
        }

        public sealed override void windowClosing(WindowEvent windowEvent)
        {
            global::java.lang.System.exit(0);
        }
    }
}
