// Stand-in for IKVM's javax.swing and javax.swing.table on Mono's Windows Forms: JFrame and
// JDialog on Form, the components on their nearest controls, JTable on a DataGridView bound to the
// model's DataTable, JOptionPane on MessageBox.
namespace javax.swing
{
    using global::System;
    using global::System.Runtime.Serialization;
    using global::System.Windows.Forms;
    using global::java.awt;

    public static class WindowConstants
    {
        public static class __Fields
        {
            public const int DISPOSE_ON_CLOSE = 2, EXIT_ON_CLOSE = 3;
        }
    }

    /// <summary>
    /// setLookAndFeel ignores the class name, whereas Swing loads that class and throws if it is
    /// missing.
    /// </summary>
    public static class UIManager
    {
        /// <summary>The platform's look: Windows Forms draws with visual styles.</summary>
        public static void setLookAndFeel(string className) => Application.EnableVisualStyles();
    }

    public class JFrame : Frame
    {
    }

    public class JDialog : java.awt.Window
    {
        /// <summary>
        /// The owner argument is not used, whereas Swing makes the dialog an owned window of that
        /// frame.
        /// </summary>
        public JDialog(Frame owner, bool modal) : base(modal)
        {
            this.form.ShowInTaskbar = false;
        }

        protected JDialog(SerializationInfo info, StreamingContext context) : this(null, true)
        {
        }
    }

    public class JPanel : Container
    {
    }

    public class JLabel : Component
    {
        public JLabel() : base(new Label { AutoSize = true })
        {
        }

        public void setText(string text) => this.control.Text = text;
    }

    /// <summary>The mnemonic is shown as Windows Forms' access key on its first letter in the text.</summary>
    public class JButton : Component
    {
        private string text = "";

        private char mnemonic;

        public JButton() : base(new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
        {
        }

        public void setText(string text)
        {
            this.text = text;
            this.setMnemonic(this.mnemonic);
        }

        public void setMnemonic(char mnemonic)
        {
            this.mnemonic = mnemonic;
            int i = this.text.IndexOf(mnemonic.ToString(), StringComparison.OrdinalIgnoreCase);
            this.control.Text = i < 0 ? this.text : this.text.Insert(i, "&");
        }

        public void addActionListener(java.awt.@event.ActionListener l) => this.control.Click += (sender, e) => l.actionPerformed(new java.awt.@event.ActionEvent(this));
    }

    /// <summary>Text is read and written with Java's "\n" line ends; a change is made on the event thread.</summary>
    public class JTextComponent : Component
    {
        internal JTextComponent(TextBox textBox) : base(textBox)
        {
        }

        public string getText() => this.control.Text.Replace("\r\n", "\n");

        public void setText(string t) => EventQueue.Dispatch(() => this.control.Text = t.Replace("\n", "\r\n"));
    }

    public class JTextField : JTextComponent
    {
        public JTextField() : base(new TextBox())
        {
        }
    }

    public class JTextArea : JTextComponent
    {
        public JTextArea() : base(new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false })
        {
        }

        public void setColumns(int columns) => this.control.Width = columns * TextRenderer.MeasureText("m", this.control.Font).Width;

        public void setRows(int rows) => this.control.Height = rows * this.control.Font.Height;
    }

    /// <summary>The view fills the pane and scrolls itself.</summary>
    public class JScrollPane : Component
    {
        public JScrollPane() : base(new Panel())
        {
        }

        public void setViewportView(Component view)
        {
            view.control.Dock = DockStyle.Fill;
            this.control.Controls.Add(view.control);
        }
    }

    public class JTable : Component
    {
        private readonly table.DefaultTableModel model;

        public JTable(table.DefaultTableModel dm) : base(new DataGridView
        {
            DataSource = dm.table,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        })
        {
            this.model = dm;
            ((DataGridView)this.control).CellBeginEdit += (sender, e) => e.Cancel = !dm.isCellEditable(e.RowIndex, e.ColumnIndex);
        }

        public table.DefaultTableModel getModel() => this.model;
    }

    public class JOptionPane : java.lang.Object
    {
        public const int ERROR_MESSAGE = 0, INFORMATION_MESSAGE = 1;

        public static void showMessageDialog(Component parentComponent, object message) =>
            showMessageDialog(parentComponent, message, "Message", INFORMATION_MESSAGE);

        /// <summary>
        /// Any type other than ERROR_MESSAGE shows the information icon; Swing's warning, question
        /// and plain types are not told apart.
        /// </summary>
        public static void showMessageDialog(Component parentComponent, object message, string title, int messageType) => EventQueue.Dispatch(() =>
            MessageBox.Show(parentComponent?.control, message.ToString(), title, MessageBoxButtons.OK, messageType == ERROR_MESSAGE ? MessageBoxIcon.Error : MessageBoxIcon.Information));
    }
}

namespace javax.swing.table
{
    using global::System.Data;
    using global::System.Runtime.Serialization;

    /// <summary>The rows live in a DataTable; a change is made on the event thread, where the table shows it.</summary>
    public class DefaultTableModel : java.lang.Object
    {
        internal readonly DataTable table = new DataTable();

        public DefaultTableModel(object[][] data, object[] columnNames)
        {
            foreach (object name in columnNames)
            {
                // DataTable throws DuplicateNameException for a repeated column name, which
                // Swing's DefaultTableModel accepts.
                this.table.Columns.Add(name.ToString());
            }
            foreach (object[] row in data)
            {
                this.table.Rows.Add(row);
            }
        }

        protected DefaultTableModel(SerializationInfo info, StreamingContext context)
        {
        }

        public virtual java.lang.Class getColumnClass(int columnIndex) => ikvm.@internal.ClassLiteral<java.lang.Object>.Value;

        public virtual bool isCellEditable(int row, int column) => true;

        public int getRowCount() => this.table.Rows.Count;

        /// <summary>
        /// A cell that was given null holds DBNull.Value in a DataRow, so it reads back as
        /// DBNull.Value, not as null as in Swing.
        /// </summary>
        public object getValueAt(int row, int column) => this.table.Rows[row][column];

        public void setValueAt(object aValue, int row, int column) => java.awt.EventQueue.Dispatch(() => this.table.Rows[row][column] = aValue);

        public void addRow(object[] rowData) => java.awt.EventQueue.Dispatch(() => this.table.Rows.Add(rowData));
    }
}
