namespace MineTra
{
	/// <summary>
	/// Data pairs of the 220Soft custom sensor panel. Row 0 column 1 holds the number of pairs;
	/// rows 1 to 50 hold a pair each, column 1 the input value and column 2 the output value.
	/// SharpPanelParameters is the stored table, EditPanelParameters the table being edited.
	/// </summary>
	internal sealed class Module220UpdateFormVariables
	{
		public const int MaxDataPairs = 50;
		public static string[,] SharpPanelParameters = new string[MaxDataPairs + 1, 3];
		public static string[,] EditPanelParameters = new string[MaxDataPairs + 1, 3];

		/// <summary>
		/// Both tables start again with two pairs of "0.00".
		/// </summary>
		public static void Clear_PanelParameters()
		{
			ClearTable(SharpPanelParameters);
			Clear_EditPanelParameters();
		}

		/// <summary>
		/// Drops the edits; the stored table is kept.
		/// </summary>
		public static void Clear_EditPanelParameters()
		{
			ClearTable(EditPanelParameters);
		}

		private static void ClearTable(string[,] Table)
		{
			for (int Index = 1; Index <= MaxDataPairs; Index++)
			{
				Table[Index, 1] = "0.00";
				Table[Index, 2] = "0.00";
			}
			Table[0, 1] = "2";
		}
	}
}
