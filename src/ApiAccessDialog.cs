/*
 * Modal Swing form that collects seven API access settings: user ID, password, customer ID,
 * contact ID, two NS values and a license code. A caller can preset values with the setters and
 * copy them into the text fields with LoadFields before showing the dialog. Because the dialog is
 * modal, showing it blocks until Save or Cancel disposes it. Save copies each field back into the
 * string fields and clears draft, while Cancel sets draft to true. Afterwards the caller reads
 * IsDraft and, when it is false, the getters.
 */
namespace net.norlero
{
    using global::System.Runtime.Serialization;
    using global::java.awt;
    using global::javax.swing;

    /// <summary>
    /// Marked serializable for the .NET runtime; the protected constructor taking SerializationInfo
    /// is the one deserialization uses.
    /// </summary>
    [global::System.Serializable]
    public sealed class ApiAccessDialog :
        JDialog
    {
        private JButton jButton1;

        private JButton jButton2;

        private JLabel jLabel1;

        private JLabel jLabel2;

        private JLabel jLabel3;

        private JLabel jLabel4;

        private JLabel jLabel5;

        private JLabel jLabel6;

        private JLabel jLabel7;

        private JPanel jPanel1;

        private JPanel jPanel2;

        /// <summary>
        /// Field numbers do not follow grid rows: jTextField1 is row 0 (user ID), 6 is row 1
        /// (password), 2 is customer ID, 3 is contact ID, 5 is NS 1 in row 4, 4 is NS 2 in row 5,
        /// and 7 is the license code in row 6.
        /// </summary>
        private JTextField jTextField1;

        private JTextField jTextField2;

        private JTextField jTextField3;

        private JTextField jTextField4;

        private JTextField jTextField5;

        private JTextField jTextField6;

        private JTextField jTextField7;

        /// <summary>
        /// Backing values for the getters. They change only through the setters or OnSave, never as
        /// the user types, so before Save they hold whatever was set earlier.
        /// </summary>
        private string customerID;

        private string userID;

        private string userPassword;

        private string contactID;

        private string ns_1;

        private string ns_2;

        private string licenseKey;

        /// <summary>
        /// True from construction until Save runs, so a dialog dismissed by Cancel or by the
        /// title-bar close reports IsDraft true and keeps its earlier values.
        /// </summary>
        private bool draft;

        /// <summary>
        /// Has no body, so calling it before construction has no effect.
        /// </summary>
        public static void InitializeStatics()
        {
        }

        /// <summary>
        /// Runs from the Save button's listener. It copies every text field into its matching
        /// value, with an empty field giving an empty string, then disposes the dialog, which lets
        /// a blocked modal setVisible(true) call return to its caller.
        /// </summary>
        internal static void OnSave(ApiAccessDialog dialog)
        {
            dialog.draft = false;
            dialog.userID = dialog.jTextField1.getText();
            dialog.userPassword = dialog.jTextField6.getText();
            dialog.customerID = dialog.jTextField2.getText();
            dialog.contactID = dialog.jTextField3.getText();
            // NS 1 is read from jTextField5 and NS 2 from jTextField4, matching the rows those
            // fields were placed in.
            dialog.ns_1 = dialog.jTextField5.getText();
            dialog.ns_2 = dialog.jTextField4.getText();
            dialog.licenseKey = dialog.jTextField7.getText();
            // The string fields stay set after dispose, so the getters still work once the caller
            // resumes.
            dialog.dispose();
        }

        /// <summary>
        /// Runs from the Cancel button's listener. It marks the dialog as not saved and closes it
        /// without reading any text field, so the stored values stay as they were.
        /// </summary>
        internal static void OnCancel(ApiAccessDialog dialog)
        {
            dialog.draft = true;
            dialog.dispose();
        }

        /// <summary>
        /// Check this after the modal dialog returns. True means the getters still hold the values
        /// from before the dialog was shown, not what was typed.
        /// </summary>
        public bool IsDraft()
        {
            return this.draft;
        }

        /// <summary>
        /// Each getter returns the last value saved or set, which is null if neither its setter nor
        /// a Save has run.
        /// </summary>
        public string GetLicenseCode()
        {
            return this.licenseKey;
        }

        public string GetUserId()
        {
            return this.userID;
        }

        public string GetPassword()
        {
            return this.userPassword;
        }

        public string GetContactId()
        {
            return this.contactID;
        }

        public string GetCustomerId()
        {
            return this.customerID;
        }

        public string GetNs1()
        {
            return this.ns_1;
        }

        public string GetNs2()
        {
            return this.ns_2;
        }

        /// <summary>
        /// Setters change only the stored values; call LoadFields afterwards to show them in the
        /// form.
        /// </summary>
        public void SetLicenseCode(string value)
        {
            this.licenseKey = value;
        }

        public void SetUserId(string value)
        {
            this.userID = value;
        }

        public void SetPassword(string value)
        {
            this.userPassword = value;
        }

        public void SetContactId(string value)
        {
            this.contactID = value;
        }

        public void SetCustomerId(string value)
        {
            this.customerID = value;
        }

        public void SetNs1(string value)
        {
            this.ns_1 = value;
        }

        public void SetNs2(string value)
        {
            this.ns_2 = value;
        }

        /// <summary>
        /// Copies the stored values into the text field whose row is labelled for that value. Call
        /// it after the setters and before setVisible; a null value leaves its field empty.
        /// </summary>
        public void LoadFields()
        {
            this.jTextField1.setText(this.userID);
            this.jTextField6.setText(this.userPassword);
            this.jTextField2.setText(this.customerID);
            this.jTextField3.setText(this.contactID);
            this.jTextField5.setText(this.ns_1);
            this.jTextField4.setText(this.ns_2);
            this.jTextField7.setText(this.licenseKey);
        }

        /// <summary>
        /// Passing true to the base constructor makes the dialog modal, so setVisible(true) blocks
        /// the caller until the dialog is disposed.
        /// </summary>
        public ApiAccessDialog(Frame frame)
            : base(frame, true)
        {
            // Starts as a draft so that any way of closing other than Save reads as not saved.
            this.draft = true;
            this.jPanel1 = new JPanel();
            this.jLabel1 = new JLabel();
            this.jLabel2 = new JLabel();
            this.jLabel3 = new JLabel();
            this.jLabel4 = new JLabel();
            this.jLabel5 = new JLabel();
            this.jLabel6 = new JLabel();
            this.jTextField1 = new JTextField();
            this.jTextField2 = new JTextField();
            this.jTextField3 = new JTextField();
            this.jTextField4 = new JTextField();
            this.jTextField5 = new JTextField();
            this.jTextField6 = new JTextField();
            this.jLabel7 = new JLabel();
            this.jTextField7 = new JTextField();
            this.jPanel2 = new JPanel();
            this.jButton2 = new JButton();
            this.jButton1 = new JButton();

            // The title-bar close only disposes the dialog and nothing here changes draft, so it
            // keeps its value.
            this.setDefaultCloseOperation(WindowConstants.__Fields.DISPOSE_ON_CLOSE);
            this.setTitle("API Access Information");
            this.setResizable(false);
            // The content pane stacks two panels in a grid: jPanel1 with labels and fields at row
            // 0, and jPanel2 with the buttons at row 1.
            this.getContentPane().setLayout(new GridBagLayout());

            this.jPanel1.setLayout(new GridBagLayout());

            GridBagConstraints gridBagConstraints;

            // Labels fill column 0, rows 0 to 6. LINE_END right-aligns them against the fields,
            // with 4 pixels above and below and 2 on each side.
            this.jLabel1.setText("API User ID :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.anchor = GridBagConstraints.LINE_END;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jLabel1, gridBagConstraints);

            this.jLabel2.setText("API User Password :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 1;
            gridBagConstraints.anchor = GridBagConstraints.LINE_END;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jLabel2, gridBagConstraints);

            this.jLabel3.setText("Customer ID :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 2;
            gridBagConstraints.anchor = GridBagConstraints.LINE_END;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jLabel3, gridBagConstraints);

            this.jLabel4.setText("Contact ID :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 3;
            gridBagConstraints.anchor = GridBagConstraints.LINE_END;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jLabel4, gridBagConstraints);

            this.jLabel5.setText("NS 1 :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 4;
            gridBagConstraints.anchor = GridBagConstraints.LINE_END;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jLabel5, gridBagConstraints);

            this.jLabel6.setText("NS 2 :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 5;
            gridBagConstraints.anchor = GridBagConstraints.LINE_END;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jLabel6, gridBagConstraints);

            // Text fields fill column 1. An ipadx of 300 adds 300 pixels to each field's minimum
            // width, because an empty JTextField would otherwise be very narrow.
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.ipadx = 300;
            gridBagConstraints.anchor = GridBagConstraints.WEST;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jTextField1, gridBagConstraints);

            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 2;
            gridBagConstraints.ipadx = 300;
            gridBagConstraints.anchor = GridBagConstraints.WEST;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jTextField2, gridBagConstraints);

            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 3;
            gridBagConstraints.ipadx = 300;
            gridBagConstraints.anchor = GridBagConstraints.WEST;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jTextField3, gridBagConstraints);

            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 5;
            gridBagConstraints.ipadx = 300;
            gridBagConstraints.anchor = GridBagConstraints.WEST;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jTextField4, gridBagConstraints);

            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 4;
            gridBagConstraints.ipadx = 300;
            gridBagConstraints.anchor = GridBagConstraints.WEST;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jTextField5, gridBagConstraints);

            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 1;
            gridBagConstraints.ipadx = 300;
            gridBagConstraints.anchor = GridBagConstraints.WEST;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jTextField6, gridBagConstraints);

            this.jLabel7.setText("License Code :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 6;
            gridBagConstraints.anchor = GridBagConstraints.LINE_END;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jLabel7, gridBagConstraints);

            // This row uses LINE_START instead of WEST; with left-to-right orientation, both place
            // the field at the left of its cell.
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 6;
            gridBagConstraints.ipadx = 300;
            gridBagConstraints.anchor = GridBagConstraints.LINE_START;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel1.add(this.jTextField7, gridBagConstraints);

            // An ipadx of 36 and ipady of 5 give the field panel a little room beyond its packed
            // size.
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.ipadx = 36;
            gridBagConstraints.ipady = 5;
            gridBagConstraints.anchor = GridBagConstraints.NORTHWEST;
            this.getContentPane().add(this.jPanel1, gridBagConstraints);

            this.jPanel2.setLayout(new GridBagLayout());

            // jButton2 is the Save button and jButton1 the Cancel button.
            this.jButton2.setMnemonic('S');
            this.jButton2.setText("Save");
            this.jButton2.addActionListener(new SaveActionListener(this));
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.ipadx = 25;
            gridBagConstraints.anchor = GridBagConstraints.NORTHWEST;
            // The left inset of 260 pushes Save under the text fields, and Cancel sits 17 pixels
            // to its right.
            gridBagConstraints.insets = new Insets(10, 260, 4, 0);
            this.jPanel2.add(this.jButton2, gridBagConstraints);

            this.jButton1.setMnemonic('C');
            this.jButton1.setText("Cancel");
            this.jButton1.addActionListener(new CancelActionListener(this));
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.anchor = GridBagConstraints.NORTHWEST;
            gridBagConstraints.insets = new Insets(10, 17, 4, 0);
            this.jPanel2.add(this.jButton1, gridBagConstraints);

            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 1;
            gridBagConstraints.ipadx = 39;
            gridBagConstraints.ipady = 15;
            gridBagConstraints.anchor = GridBagConstraints.NORTHWEST;
            gridBagConstraints.insets = new Insets(0, 0, 10, 0);
            this.getContentPane().add(this.jPanel2, gridBagConstraints);

            // pack sizes the dialog from the preferred sizes above, and setResizable(false) keeps
            // that size. Centring comes after pack so it uses the final size, and it falls back to
            // screen centre if the owner frame is not showing.
            this.pack();
            this.setLocationRelativeTo(frame);
        }

        /// <summary>
        /// Serialization constructor passed to the base class. It builds no components, so the form
        /// fields stay null on an instance made this way.
        /// </summary>
        protected ApiAccessDialog(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
