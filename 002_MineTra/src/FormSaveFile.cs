using System;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Saves the text put into RichTextBoxSave to a file chosen by the user; SaveFileName is the
	/// proposed name and SaveFileType the file filter.
	/// </summary>
	public partial class FormSaveFile : Form
	{
		private static FormSaveFile defaultInstance;

		public string SaveFileName = "";
		public string SaveFileType = "All files (*.*)|*.*";

		public FormSaveFile()
		{
			InitializeComponent();
			if (defaultInstance == null)
				defaultInstance = this;
		}

		public static FormSaveFile Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new FormSaveFile();
					defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
				}
				return defaultInstance;
			}
		}

		static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		public void ButtonSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog1.FileName = SaveFileName;
			SaveFileDialog1.Filter = SaveFileType;
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				System.IO.File.WriteAllText(SaveFileDialog1.FileName, RichTextBoxSave.Text);
				SaveFileName = SaveFileDialog1.FileName;
			}
		}

		public void ButtonClose_Click(object sender, EventArgs e)
		{
			Hide();
		}
	}
}
