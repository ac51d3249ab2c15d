/*
 * Builds the main window and handles its buttons through static methods, which the listener
 * classes call with the window. Adding domains appends rows to the table. API settings copies
 * values from main's static fields into a dialog, and on Save copies them back to main and to the
 * SettingsLoader's Preferences. Start reassigns the licence flag, checks the two times and then
 * starts one RegistrationTask thread per table row. State is shared through main's static fields:
 * the constructor reads the initial times, and the handlers read and write the rest, so each task
 * gets the values in force when Start is pressed.
 */
namespace net.norlero
{
    using global::IKVM.Runtime;
    using global::java.awt;
    using global::java.text;
    using global::java.util;
    using global::javax.swing;
    using global::javax.swing.table;

    /// <summary>
    /// The main window: the domain table, the buttons, the catching window's start and end times,
    /// the registration years and the API's error messages.
    /// </summary>
    public sealed class MainWindow :
        JFrame
    {
        /// <summary>
        /// Key of the licence check: a licence code is the HMAC-SHA1 of the API user ID under it.
        /// </summary>
        private const string LicenseKey = "licence-key-of-this-build";

        /// <summary>
        /// HH is the 24-hour clock and there are no seconds, so a time shown in a field loses its
        /// seconds and a parsed time starts at second 0.
        /// </summary>
        private const string TimePattern = "yyyy-MM-dd HH:mm";

        private JButton jButton1;

        private JButton jButton2;

        private JButton jButton3;

        private JButton jButton4;

        private JLabel jLabel1;

        private JLabel jLabel2;

        private JLabel jLabel3;

        private JPanel jPanel1;

        private JPanel jPanel2;

        private JScrollPane jScrollPane1;

        private JScrollPane jScrollPane2;

        /// <summary>
        /// Column 0 holds the domain that StartCatching reads for each row's task. Column 1 holds
        /// the status, which OnAddDomains sets empty.
        /// </summary>
        private JTable jTable1;

        /// <summary>
        /// The same text area is handed to every RegistrationTask that StartCatching creates.
        /// </summary>
        private JTextArea jTextArea1;

        /// <summary>
        /// The start time, in TimePattern. It is parsed only when Start is pressed, so edits take
        /// effect on the next press.
        /// </summary>
        private JTextField jTextField1;

        private JTextField jTextField2;

        /// <summary>
        /// The registration years, defaulting to "1". The text is passed to each task as it stands,
        /// without being parsed or checked here.
        /// </summary>
        private JTextField jTextField3;

        /// <summary>
        /// Only its Preferences is used, to store the API settings when they are saved.
        /// </summary>
        private SettingsLoader settings;

        /// <summary>
        /// Adds one row, with an empty status, for each whitespace-separated name; Cancel adds none.
        /// </summary>
        internal static void OnAddDomains(MainWindow window)
        {
            // The dialog is owned by the window, and its cancel state and text are read as soon as
            // setVisible(true) returns.
            addName dialog = new addName(window);
            dialog.setVisible(true);
            if (!dialog.IsCancelled())
            {
                // With an empty separator array, Split breaks on any whitespace and
                // RemoveEmptyEntries drops the gaps, so "aa  bb" followed by a line "cc" gives
                // three rows. Names are neither checked nor deduplicated, so a name entered twice
                // gets two rows and, on Start, two threads.
                foreach (string domain in dialog.GetEnteredText().Split(new char[0], global::System.StringSplitOptions.RemoveEmptyEntries))
                {
                    window.jTable1.getModel().addRow(new object[] { domain, "" });
                }
            }
        }

        /// <summary>
        /// Shows the stored settings; Save keeps them in main and under the keys SettingsLoader
        /// reads, Cancel or closing the dialog keeps nothing.
        /// </summary>
        internal static void OnApiSettings(MainWindow window)
        {
            ApiAccessDialog dialog = new ApiAccessDialog(window);
            // All seven values are set from main before LoadFields is called.
            dialog.SetUserId(main.LogicBoxesUserId);
            dialog.SetPassword(main.LogicBoxesPassword);
            dialog.SetCustomerId(main.CustomerId);
            dialog.SetContactId(main.ContactId);
            dialog.SetNs1(main.Nameserver1);
            dialog.SetNs2(main.Nameserver2);
            dialog.SetLicenseCode(main.License);
            dialog.LoadFields();
            dialog.setVisible(true);
            if (dialog.IsDraft())
            {
                return;
            }
            // main is updated before Preferences, so the new values apply to the next Start even
            // if storing them throws. Tasks already running keep the strings they were given.
            main.LogicBoxesUserId = dialog.GetUserId();
            main.LogicBoxesPassword = dialog.GetPassword();
            main.CustomerId = dialog.GetCustomerId();
            main.ContactId = dialog.GetContactId();
            main.Nameserver1 = dialog.GetNs1();
            main.Nameserver2 = dialog.GetNs2();
            main.License = dialog.GetLicenseCode();
            global::java.util.prefs.Preferences preferences = window.settings.Preferences;
            preferences.put("logicboxesauthuserid", main.LogicBoxesUserId);
            preferences.put("logicboxesauthpassword", main.LogicBoxesPassword);
            preferences.put("logicboxescustomerid", main.CustomerId);
            preferences.put("logicboxescontactid", main.ContactId);
            preferences.put("logicboxesns1", main.Nameserver1);
            preferences.put("logicboxesns2", main.Nameserver2);
            preferences.put("license", main.License);
        }

        /// <summary>
        /// Nothing starts without a valid licence code; clearing main.isLicenseValid also ends the
        /// tasks already running.
        /// </summary>
        internal static void OnStart(MainWindow window)
        {
            // The expected code is the HMAC-SHA1 of the current user ID, so changing the user ID
            // makes the old code fail. The flag is reassigned on every press, so a failing press
            // after a successful start sets it to false.
            main.isLicenseValid = main.License.Equals(HmacSigner.ComputeHmacSha1(main.LogicBoxesUserId, LicenseKey));
            if (!main.isLicenseValid)
            {
                JOptionPane.showMessageDialog(window, main.LicenseErrorMessage);
                return;
            }
            StartCatching(window);
        }

        /// <summary>
        /// Behind the licence check: an unreadable time, or an end not after the start, is an
        /// end-time error and starts nothing; else one thread a table row catches its domain.
        /// </summary>
        internal static void StartCatching(MainWindow window)
        {
            // A new format is built on each press. It is lenient by default, so an out-of-range
            // field such as minute 75 rolls into the next hour instead of failing.
            SimpleDateFormat format = new SimpleDateFormat(TimePattern);
            Calendar start = Calendar.getInstance();
            Calendar end = Calendar.getInstance();
            try
            {
                // parse reads from the start of the text and may ignore trailing characters. Text
                // that does not fit the pattern throws ParseException.
                start.setTime(format.parse(window.jTextField1.getText()));
                end.setTime(format.parse(window.jTextField2.getText()));
                // after is strict, so an end in the same minute as the start counts as an error,
                // just as an end before it does.
                main.hasEndTimeError = !end.after(start);
            }
            catch (global::System.Exception ex) when (ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None) != null)
            {
                main.hasEndTimeError = true;
            }
            if (main.hasEndTimeError)
            {
                JOptionPane.showMessageDialog(window, main.EndTimeErrorMessage, main.EndTimeErrorTitle, JOptionPane.ERROR_MESSAGE);
                return;
            }
            // The times are stored only after both checks pass, so a failed Start leaves main's
            // previous times in place.
            main.startTime = start;
            main.endTime = end;
            DefaultTableModel model = window.jTable1.getModel();
            // Threads are started all at once, one per row, with no limit. An empty table starts
            // nothing and shows no message, and pressing Start again starts another thread for
            // every row.
            for (int row = 0; row < model.getRowCount(); row++)
            {
                // The strings are read now and handed to the task, so later edits to the fields or
                // to the API settings do not reach tasks already started. The cast requires column
                // 0 to hold a string.
                new global::java.lang.Thread(new RegistrationTask(window.jTextArea1, row, window.jTable1, (string)model.getValueAt(row, 0), main.RegisterDomainUrl, main.LogicBoxesUserId, main.LogicBoxesPassword, main.CustomerId, main.ContactId, main.Nameserver1, main.Nameserver2, window.jTextField3.getText())).start();
            }
        }

        /// <summary>
        /// Reads main.startTime and main.endTime to fill the time fields, so both must be set
        /// before a MainWindow is created. The content pane gets four rows: buttons, times and
        /// years, the table, then the text area.
        /// </summary>
        public MainWindow(SettingsLoader settings)
        {
            this.settings = settings;
            this.jPanel1 = new JPanel();
            this.jButton1 = new JButton();
            this.jButton2 = new JButton();
            this.jButton3 = new JButton();
            this.jButton4 = new JButton();
            this.jPanel2 = new JPanel();
            this.jLabel1 = new JLabel();
            this.jLabel2 = new JLabel();
            this.jLabel3 = new JLabel();
            this.jTextField1 = new JTextField();
            this.jTextField2 = new JTextField();
            this.jTextField3 = new JTextField();
            this.jScrollPane1 = new JScrollPane();
            // The table starts with no rows, and the column order fixes the indexes used by
            // OnAddDomains and StartCatching.
            this.jTable1 = new JTable(new DomainTableModel(new object[0][], new object[] { "Domain", "Status" }));
            this.jScrollPane2 = new JScrollPane();
            this.jTextArea1 = new JTextArea();

            // Closing the frame calls System.exit, which also stops any catching threads still
            // running.
            this.setDefaultCloseOperation(WindowConstants.__Fields.EXIT_ON_CLOSE);
            this.setTitle("Domain drop catching, version " + main.Version);
            this.setResizable(false);
            this.getContentPane().setLayout(new GridBagLayout());

            this.jPanel1.setLayout(new GridBagLayout());

            GridBagConstraints gridBagConstraints;

            this.jButton1.setMnemonic('A');
            this.jButton1.setText("Add domains");
            // Each listener keeps this window so the static handlers can reach its private fields.
            this.jButton1.addActionListener(new AddDomainsActionListener(this));
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.insets = new Insets(4, 4, 4, 4);
            this.jPanel1.add(this.jButton1, gridBagConstraints);

            this.jButton2.setMnemonic('P');
            this.jButton2.setText("API settings");
            this.jButton2.addActionListener(new ApiSettingsActionListener(this));
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.insets = new Insets(4, 4, 4, 4);
            this.jPanel1.add(this.jButton2, gridBagConstraints);

            this.jButton3.setMnemonic('S');
            this.jButton3.setText("Start");
            this.jButton3.addActionListener(new StartActionListener(this));
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 2;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.insets = new Insets(4, 4, 4, 4);
            this.jPanel1.add(this.jButton3, gridBagConstraints);

            this.jButton4.setMnemonic('x');
            this.jButton4.setText("Exit");
            this.jButton4.addActionListener(new ExitActionListener());
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 3;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.insets = new Insets(4, 4, 4, 4);
            this.jPanel1.add(this.jButton4, gridBagConstraints);

            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.anchor = GridBagConstraints.NORTHWEST;
            this.getContentPane().add(this.jPanel1, gridBagConstraints);

            this.jPanel2.setLayout(new GridBagLayout());

            this.jLabel1.setText("Start time :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.insets = new Insets(4, 4, 4, 2);
            this.jPanel2.add(this.jLabel1, gridBagConstraints);

            // The fields show the times in TimePattern, the pattern StartCatching reads.
            SimpleDateFormat format = new SimpleDateFormat(TimePattern);
            this.jTextField1.setText(format.format(main.startTime.getTime()));
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 1;
            gridBagConstraints.gridy = 0;
            // ipadx widens the field by 40 pixels beyond its own minimum width, so a full time
            // value fits.
            gridBagConstraints.ipadx = 40;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel2.add(this.jTextField1, gridBagConstraints);

            this.jLabel2.setText("End time :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 2;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.insets = new Insets(4, 10, 4, 2);
            this.jPanel2.add(this.jLabel2, gridBagConstraints);

            this.jTextField2.setText(format.format(main.endTime.getTime()));
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 3;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.ipadx = 40;
            gridBagConstraints.insets = new Insets(4, 2, 4, 2);
            this.jPanel2.add(this.jTextField2, gridBagConstraints);

            this.jLabel3.setText("Years :");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 4;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.insets = new Insets(4, 10, 4, 2);
            this.jPanel2.add(this.jLabel3, gridBagConstraints);

            this.jTextField3.setText("1");
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 5;
            gridBagConstraints.gridy = 0;
            gridBagConstraints.insets = new Insets(4, 2, 4, 4);
            this.jPanel2.add(this.jTextField3, gridBagConstraints);

            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 1;
            gridBagConstraints.anchor = GridBagConstraints.NORTHWEST;
            this.getContentPane().add(this.jPanel2, gridBagConstraints);

            // The fixed preferred sizes of the two scroll panes, 620 by 250 and 620 by 120, set
            // the window's width, since it is packed and not resizable.
            this.jScrollPane1.setPreferredSize(new Dimension(620, 250));
            this.jScrollPane1.setViewportView(this.jTable1);
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 2;
            gridBagConstraints.insets = new Insets(4, 4, 4, 4);
            this.getContentPane().add(this.jScrollPane1, gridBagConstraints);

            this.jScrollPane2.setPreferredSize(new Dimension(620, 120));
            this.jScrollPane2.setViewportView(this.jTextArea1);
            gridBagConstraints = new GridBagConstraints();
            gridBagConstraints.gridx = 0;
            gridBagConstraints.gridy = 3;
            gridBagConstraints.insets = new Insets(4, 4, 4, 4);
            this.getContentPane().add(this.jScrollPane2, gridBagConstraints);

            // pack runs after every component is added so the frame fits them.
            // setLocationRelativeTo(null) then centres it on the screen.
            this.pack();
            this.setLocationRelativeTo(null);
        }
    }
}
