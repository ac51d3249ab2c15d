/*
 * Connects the Start button to MainWindow.OnStart. The window handed to the constructor is kept,
 * and on each click it is passed to that static method, which runs the licence check and then
 * starts the catching threads.
 */
using System;
using System.Runtime.CompilerServices;
using Object = java.lang.Object;
using IKVM.Attributes;

namespace net.norlero {
    /// <summary>
    /// Listener held by a MainWindow for its Start button.
    /// </summary>
    [SourceFile(null), ImplementsAttribute(new String[] { "java.awt.event.ActionListener" })]
    sealed class StartActionListener : java.lang.Object, java.awt.@event.ActionListener {
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private net.norlero.MainWindow window;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal StartActionListener(net.norlero.MainWindow window) {
            this.window = window;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void actionPerformed(java.awt.@event.ActionEvent e) {
            net.norlero.MainWindow.OnStart(window);
        }
    }
}
