using System;
using System.Windows.Forms;

namespace MineTra
{
	/// <summary>
	/// Reads a file chosen by the user into RichTextBoxOpenFile and shows it. OpenFileType is the
	/// file filter; ReadyReadFile turns true once a file was read.
	/// </summary>
	public partial class FormOpenFile : Form
	{
		private static FormOpenFile defaultInstance;

		public bool ReadyReadFile = false;
		public string OpenFileType = "All files (*.*)|*.*";

		public FormOpenFile()
		{
			InitializeComponent();
			if (defaultInstance == null)
				defaultInstance = this;
		}

		public static FormOpenFile Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new FormOpenFile();
					defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
				}
				return defaultInstance;
			}
		}

		static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		public void ButtonOpenFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog1.Filter = OpenFileType;
			if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
			{
				RichTextBoxOpenFile.Clear();
				RichTextBoxOpenFile.Text = System.IO.File.ReadAllText(OpenFileDialog1.FileName);
				ReadyReadFile = true;
				Show();
			}
		}

		public void ButtonClose_Click(object sender, EventArgs e)
		{
			Hide();
		}
	}
}
