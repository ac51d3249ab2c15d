// Stand-in for IKVM's java.awt and java.awt.event on Mono's Windows Forms: components wrap
// controls, a GridBagLayout container is a TableLayoutPanel, and one STA thread runs the message
// loop as Java's event-dispatch thread.
namespace java.awt
{
    using global::System;
    using global::System.Drawing;
    using global::System.Linq;
    using global::System.Threading;
    using global::System.Windows.Forms;

    public class Component : java.lang.Object
    {
        internal readonly Control control;

        internal Component(Control control)
        {
            this.control = control;
        }

        public void setMinimumSize(Dimension minimumSize) => this.control.MinimumSize = minimumSize.size;

        public void setMaximumSize(Dimension maximumSize) => this.control.MaximumSize = maximumSize.size;

        public void setPreferredSize(Dimension preferredSize)
        {
            this.control.AutoSize = false;
            this.control.Size = preferredSize.size;
        }
    }

    /// <summary>
    /// Every container lays its children out on a TableLayoutPanel, as GridBagLayout, the one
    /// layout src/ uses.
    /// </summary>
    public class Container : Component
    {
        private static readonly AnchorStyles[] Anchors =
        {
            AnchorStyles.None, AnchorStyles.Top, AnchorStyles.Top | AnchorStyles.Right, AnchorStyles.Right,
            AnchorStyles.Bottom | AnchorStyles.Right, AnchorStyles.Bottom, AnchorStyles.Bottom | AnchorStyles.Left,
            AnchorStyles.Left, AnchorStyles.Top | AnchorStyles.Left, AnchorStyles.Top, AnchorStyles.Bottom,
            AnchorStyles.Left, AnchorStyles.Right,
        };

        internal Container(Control control) : base(control)
        {
        }

        internal Container() : this(new GridBagPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
        {
        }

        public void setLayout(GridBagLayout mgr)
        {
        }

        /// <summary>gridx/gridy give the cell, insets the margin, anchor and fill the anchor, ipadx/ipady the extra size.</summary>
        public void add(Component comp, object constraints)
        {
            GridBagConstraints c = (GridBagConstraints)constraints;
            Control child = comp.control;
            child.Margin = new Padding(c.insets.left, c.insets.top, c.insets.right, c.insets.bottom);
            child.Anchor = Anchors[c.anchor - GridBagConstraints.CENTER]
                | (c.fill == GridBagConstraints.HORIZONTAL || c.fill == GridBagConstraints.BOTH ? AnchorStyles.Left | AnchorStyles.Right : 0)
                | (c.fill == GridBagConstraints.VERTICAL || c.fill == GridBagConstraints.BOTH ? AnchorStyles.Top | AnchorStyles.Bottom : 0);
            if (child is TextBox)
            {
                child.MinimumSize = new Size(child.GetPreferredSize(Size.Empty).Width + c.ipadx, 0);
            }
            else
            {
                child.Padding = new Padding(c.ipadx / 2, c.ipady / 2, c.ipadx - c.ipadx / 2, c.ipady - c.ipady / 2);
            }
            ((TableLayoutPanel)this.control).Controls.Add(child, c.gridx, c.gridy);
        }
    }

    /// <summary>
    /// Takes the size its cells need, as a GridBagLayout container does; Mono's TableLayoutPanel
    /// would grow its last column to the space it is offered.
    /// </summary>
    internal sealed class GridBagPanel : TableLayoutPanel
    {
        public override Size GetPreferredSize(Size proposedSize) => base.GetPreferredSize(Size.Empty);
    }

    /// <summary>
    /// A top-level window on a Form. dispose() closes it without windowClosing; the close button
    /// calls windowClosing first.
    /// </summary>
    public class Window : Container
    {
        internal readonly Form form;

        private readonly Container contentPane = new Container();

        private readonly bool modal;

        private bool disposing;

        internal Window(bool modal) : base(new Form())
        {
            this.form = (Form)this.control;
            this.modal = modal;
            this.form.Controls.Add(this.contentPane.control);
        }

        public Container getContentPane() => this.contentPane;

        public void setTitle(string title) => this.form.Text = title;

        public void setResizable(bool resizable)
        {
            this.form.FormBorderStyle = resizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            this.form.MaximizeBox = resizable;
        }

        public void pack()
        {
            this.form.AutoSize = true;
            this.form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public void setLocationRelativeTo(Component c) => this.form.StartPosition = FormStartPosition.CenterScreen;

        /// <summary>Shows the window from the event thread; for a modal dialog, returns when it closes.</summary>
        public void setVisible(bool b) => EventQueue.Dispatch(() =>
        {
            if (!b)
            {
                this.form.Hide();
            }
            else if (this.modal)
            {
                this.form.ShowDialog();
                // As AWT's auto-shutdown: when no window is left shown, the event thread ends.
                if (!Application.OpenForms.Cast<Form>().Any(f => f.Visible))
                {
                    Application.ExitThread();
                }
            }
            else
            {
                this.form.Show();
            }
        });

        public void dispose() => EventQueue.Dispatch(() =>
        {
            this.disposing = true;
            this.form.Close();
        });

        /// <summary>Only EXIT_ON_CLOSE adds to the Form's own close, which disposes.</summary>
        public void setDefaultCloseOperation(int operation) => this.form.FormClosing += (sender, e) =>
        {
            if (!this.disposing && operation == javax.swing.WindowConstants.__Fields.EXIT_ON_CLOSE)
            {
                java.lang.System.exit(0);
            }
        };

        public void addWindowListener(@event.WindowAdapter l) => this.form.FormClosing += (sender, e) =>
        {
            if (!this.disposing)
            {
                l.windowClosing(new @event.WindowEvent(this));
            }
        };
    }

    public class Frame : Window
    {
        internal Frame() : base(false)
        {
        }
    }

    public class Dimension : java.lang.Object
    {
        internal readonly Size size;

        public Dimension(int width, int height)
        {
            this.size = new Size(width, height);
        }
    }

    public class Insets : java.lang.Object
    {
        public int top;

        public int left;

        public int bottom;

        public int right;

        public Insets(int top, int left, int bottom, int right)
        {
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
        }
    }

    public class GridBagLayout : java.lang.Object
    {
    }

    public class GridBagConstraints : java.lang.Object
    {
        public const int RELATIVE = -1, NONE = 0, BOTH = 1, HORIZONTAL = 2, VERTICAL = 3;

        public const int CENTER = 10, EAST = 13, WEST = 17, NORTHWEST = 18, LINE_START = 21, LINE_END = 22;

        public int gridx = RELATIVE;

        public int gridy = RELATIVE;

        public int anchor = CENTER;

        public int fill = NONE;

        public int ipadx;

        public int ipady;

        public Insets insets = new Insets(0, 0, 0, 0);
    }

    /// <summary>
    /// The event-dispatch thread: a background STA thread running the Windows Forms message loop,
    /// started on first use.
    /// </summary>
    public class EventQueue : java.lang.Object
    {
        private static Control queue;

        private static Thread thread;

        private static Control Queue
        {
            get
            {
                lock (typeof(EventQueue))
                {
                    if (queue == null)
                    {
                        ManualResetEvent ready = new ManualResetEvent(false);
                        thread = new Thread(() =>
                        {
                            queue = new Control();
                            _ = queue.Handle;
                            ready.Set();
                            Application.Run();
                        }) { IsBackground = true };
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start();
                        ready.WaitOne();
                    }
                    return queue;
                }
            }
        }

        public static void invokeLater(java.lang.Runnable runnable) => Queue.BeginInvoke((Action)runnable.run);

        /// <summary>Runs the action on the event thread and waits for it.</summary>
        internal static void Dispatch(Action action)
        {
            if (Queue.InvokeRequired)
            {
                Queue.Invoke(action);
            }
            else
            {
                action();
            }
        }

        internal static void join() => thread?.Join();
    }
}

namespace java.awt.@event
{
    public interface ActionListener : java.util.EventListener
    {
        void actionPerformed(ActionEvent e);
    }

    public class ActionEvent : java.lang.Object
    {
        internal ActionEvent(object source)
        {
        }
    }

    public abstract class WindowAdapter : java.lang.Object
    {
        public virtual void windowClosing(WindowEvent e)
        {
        }
    }

    public class WindowEvent : java.lang.Object
    {
        internal WindowEvent(Window source)
        {
        }
    }
}
