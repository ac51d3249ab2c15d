using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.awt;
using javax.swing;

namespace net.norlero
{
	/// <summary>
	/// Modal dialog that collects a free-form block of domain names. After it closes, the caller
	/// reads IsCancelled first, then GetEnteredText.
	/// </summary>
	[Serializable]
	[SourceFile(null)]
	public class addName : JDialog
	{
		/// <summary>
		/// Starts true, so closing the window by any route other than Add counts as a cancel.
		/// </summary>
		private bool cancelled;

		/// <summary>
		/// Stays null unless Add was pressed.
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
			// The text is read before dispose, so the result survives the dialog being torn down.
			dialog.enteredText = dialog.domainsTextArea.getText();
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
			cancelled = true;
			textPanel = new JPanel();
			scrollPane = new JScrollPane();
			domainsTextArea = new JTextArea();
			buttonPanel = new JPanel();
			addButton = new JButton();
			cancelButton = new JButton();
			// 2 is DISPOSE_ON_CLOSE, which leaves cancelled at true.
			this.setDefaultCloseOperation(2);
			this.setTitle("Add domains");
			this.setResizable(false);
			this.getContentPane().setLayout(new GridBagLayout());
			textPanel.setLayout(new GridBagLayout());
			scrollPane.setMinimumSize(new Dimension(400, 250));
			scrollPane.setPreferredSize(new Dimension(400, 250));
			domainsTextArea.setColumns(20);
			domainsTextArea.setRows(5);
			scrollPane.setViewportView((Component)domainsTextArea);
			GridBagConstraints gridBagConstraints = new GridBagConstraints();
			// 18 is NORTHWEST, which pins the scroll pane to the top-left of its panel.
			gridBagConstraints.anchor = 18;
			gridBagConstraints.insets = new Insets(5, 5, 5, 5);
			textPanel.add((Component)scrollPane, (object)gridBagConstraints);
			this.getContentPane().add((Component)textPanel, (object)new GridBagConstraints());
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
			// 13 is EAST. The 210 left inset pushes the Add button toward the right edge under the
			// 400-wide text area.
			gridBagConstraints.anchor = 13;
			gridBagConstraints.insets = new Insets(10, 210, 0, 0);
			buttonPanel.add((Component)addButton, (object)gridBagConstraints);
			cancelButton.setMnemonic('c');
			cancelButton.setText("Cancel");
			cancelButton.addActionListener(new AddNameCancelListener(this));
			gridBagConstraints = new GridBagConstraints();
			gridBagConstraints.gridx = 1;
			gridBagConstraints.gridy = 0;
			// 2 is HORIZONTAL, so Cancel stretches to its cell width instead of taking a fixed
			// 80x25 like Add.
			gridBagConstraints.fill = 2;
			gridBagConstraints.insets = new Insets(10, 19, 0, 0);
			buttonPanel.add((Component)cancelButton, (object)gridBagConstraints);
			gridBagConstraints = new GridBagConstraints();
			gridBagConstraints.gridx = 0;
			gridBagConstraints.gridy = 1;
			gridBagConstraints.ipady = 25;
			this.getContentPane().add((Component)buttonPanel, (object)gridBagConstraints);
			this.pack();
			this.setLocationRelativeTo((Component)owner);
		}

		public string GetEnteredText() => enteredText;

		public bool IsCancelled() => cancelled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] args)
		{
			// Schedules DialogLauncher on the AWT event thread rather than running it on the
			// calling thread.
			EventQueue.invokeLater((java.lang.Runnable)new DialogLauncher());
		}

		[HideFromJava]
		protected addName(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
