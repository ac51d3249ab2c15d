/*
 * Table model for a two-column grid. Both columns report String as their class, so renderers show
 * every value as text, and every cell is read-only.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using javax.swing.table;

namespace net.norlero
{
	[Serializable]
	[SourceFile(null)]
	internal sealed class DomainTableModel : DefaultTableModel
	{
		private java.lang.Class[] columnTypes;

		private bool[] editableColumns;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DomainTableModel(object[][] data, object[] columnNames) : base(data, columnNames)
		{
			columnTypes = new java.lang.Class[]
			{
				ikvm.@internal.ClassLiteral<java.lang.String>.Value,
				ikvm.@internal.ClassLiteral<java.lang.String>.Value
			};
			editableColumns = new bool[] { false, false };
		}

		public sealed override java.lang.Class getColumnClass(int columnIndex)
		{
			// The index must be 0 or 1; the array holds exactly two entries, so any other column
			// throws an index exception.
			return columnTypes[columnIndex];
		}

		public sealed override bool isCellEditable(int rowIndex, int columnIndex)
		{
			// Both entries are false, so this returns false for every valid column.
			return editableColumns[columnIndex];
		}

		[HideFromJava]
		protected DomainTableModel(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
