/*
 * Forwards an AWT action event to the static addName.OnAddClicked for the dialog given to the
 * constructor. The event argument is never read.
 */
using System;
using System.Runtime.CompilerServices;
using Object = java.lang.Object;
using ikvm;
using IKVM.Attributes;
using IKVM.Runtime;

namespace net.norlero {
    [SourceFile(null), ImplementsAttribute(new String[] { "java.awt.event.ActionListener" })]
    sealed class AddNameAddListener : java.lang.Object, java.awt.@event.ActionListener {
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private net.norlero.addName dialog;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AddNameAddListener(net.norlero.addName dialog) {
            this.dialog = dialog;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void actionPerformed(java.awt.@event.ActionEvent e) {
            net.norlero.addName.OnAddClicked(dialog);
        }
    }
}
