/*
 * Runnable that opens the addName dialog on a new, unshown owner frame and ends the process when
 * that dialog's window is closed.
 */
namespace net.norlero
{
    using global::javax.swing;

    internal sealed class DialogLauncher :
        global::java.lang.Object,
        global::java.lang.Runnable
    {
        internal DialogLauncher()
        {
        }

        public void run()
        {
            addName.InitializeStatics();
            addName dialog = new addName(new JFrame());
            dialog.addWindowListener(new ExitOnCloseListener());
            dialog.setVisible(true);
        }
    }
}
