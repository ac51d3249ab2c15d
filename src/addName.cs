/*
 * Modal dialog that collects free text typed into a scrollable text area for adding domains.
 * Because it is modal, showing it blocks the caller until it closes. The caller then checks
 * IsCancelled and, only if that is false, reads GetEnteredText. The Add and Cancel buttons are
 * wired to listener objects given this dialog, and the static OnAddClicked and OnCancelClicked
 * helpers set the result fields and dispose the dialog.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.awt;
using javax.swing;

namespace net.norlero
{
	[Serializable]
	[SourceFile(null)]
	public class addName : JDialog
	{
		private bool cancelled;

		/// <summary>
		/// Stays null unless Add is pressed, so callers should check IsCancelled before using it.
		/// </summary>
		private string enteredText;

		private JButton addButton;

		private JButton cancelButton;

		private JTextArea domainsTextArea;

		private JPanel textPanel;

		private JPanel buttonPanel;

		private JScrollPane scrollPane;

		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static void OnAddClicked(addName dialog)
		{
			dialog.cancelled = false;
			// The text is kept exactly as typed, unsplit and untrimmed.
			dialog.enteredText = dialog.domainsTextArea.getText();
			// Disposing ends the modal wait and returns control to whoever showed the dialog.
			dialog.dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static void OnCancelClicked(addName dialog)
		{
			dialog.cancelled = true;
			dialog.dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public addName(Frame owner) : base(owner, true)
		{
			// Set before any component exists, so the default outcome is cancelled until Add
			// explicitly clears it.
			cancelled = true;
			textPanel = new JPanel();
			scrollPane = new JScrollPane();
			domainsTextArea = new JTextArea();
			buttonPanel = new JPanel();
			addButton = new JButton();
			cancelButton = new JButton();
			// DISPOSE_ON_CLOSE leaves cancelled at true.
			this.setDefaultCloseOperation(WindowConstants.__Fields.DISPOSE_ON_CLOSE);
			this.setTitle("Add domains");
			this.setResizable(false);
			this.getContentPane().setLayout(new GridBagLayout());
			textPanel.setLayout(new GridBagLayout());
			// The matching minimum and preferred sizes keep the scroll pane at 400x250 in
			// GridBagLayout. The text area's 20 columns and 5 rows only size it inside the
			// viewport.
			scrollPane.setMinimumSize(new Dimension(400, 250));
			scrollPane.setPreferredSize(new Dimension(400, 250));
			domainsTextArea.setColumns(20);
			domainsTextArea.setRows(5);
			scrollPane.setViewportView(domainsTextArea);
			GridBagConstraints gridBagConstraints = new GridBagConstraints();
			// NORTHWEST pins the scroll pane to the top-left of its panel.
			gridBagConstraints.anchor = GridBagConstraints.NORTHWEST;
			gridBagConstraints.insets = new Insets(5, 5, 5, 5);
			textPanel.add(scrollPane, gridBagConstraints);
			this.getContentPane().add(textPanel, new GridBagConstraints());
			buttonPanel.setLayout(new GridBagLayout());
			addButton.setMnemonic('a');
			addButton.setText("Add");
			addButton.setMaximumSize(new Dimension(80, 25));
			addButton.setMinimumSize(new Dimension(80, 25));
			addButton.setPreferredSize(new Dimension(80, 25));
			addButton.addActionListener(new AddNameAddListener(this));
			gridBagConstraints = new GridBagConstraints();
			gridBagConstraints.gridx = 0;
			gridBagConstraints.gridy = 0;
			// The 210 left inset pushes the Add button toward the right edge under the 400-wide text
			// area.
			gridBagConstraints.anchor = GridBagConstraints.EAST;
			gridBagConstraints.insets = new Insets(10, 210, 0, 0);
			buttonPanel.add(addButton, gridBagConstraints);
			cancelButton.setMnemonic('c');
			cancelButton.setText("Cancel");
			cancelButton.addActionListener(new AddNameCancelListener(this));
			gridBagConstraints = new GridBagConstraints();
			gridBagConstraints.gridx = 1;
			gridBagConstraints.gridy = 0;
			// Cancel stretches to its cell width instead of taking a fixed 80x25 like Add.
			gridBagConstraints.fill = GridBagConstraints.HORIZONTAL;
			gridBagConstraints.insets = new Insets(10, 19, 0, 0);
			buttonPanel.add(cancelButton, gridBagConstraints);
			gridBagConstraints = new GridBagConstraints();
			gridBagConstraints.gridx = 0;
			gridBagConstraints.gridy = 1;
			// ipady adds 25 pixels of internal height to the button panel's row.
			gridBagConstraints.ipady = 25;
			this.getContentPane().add(buttonPanel, gridBagConstraints);
			// pack must come after every add so the size comes from the finished layout.
			// setLocationRelativeTo follows it so centering over the owner uses that final size.
			this.pack();
			this.setLocationRelativeTo(owner);
		}

		public string GetEnteredText() => enteredText;

		public bool IsCancelled() => cancelled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			// invokeLater defers the work to the event dispatch thread, where Swing expects UI
			// work, and main returns immediately.
			EventQueue.invokeLater(new DialogLauncher());
		}

		/// <summary>
		/// Used only during deserialization; it assigns none of this class's fields.
		/// </summary>
		[HideFromJava]
		protected addName(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
