using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MineTra
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FormConfiSoft : Form
	{
		private static FormConfiSoft defaultInstance;
		
		private bool USBConnectedTrueStatus;
		
		public Form MyFormMicroPAQSoft;
		
		public Form MyForm220Soft;
		
		public bool MyFormMicroPAQSoftStatus;
		
		public bool MyForm220SoftStatus;
		
		private string ConnectedDeviceTextStatus = "";
		
		private System.ComponentModel.IContainer components;
		internal MenuStrip MenuStrip1;
		internal ToolStrip ToolStrip1;
		internal StatusStrip StatusStrip1;
		internal ToolStripMenuItem FileToolStripMenuItem;
		internal ImageList ImageList1;
		internal ToolStripMenuItem CloseToolStripMenuItem;
		internal TreeView TreeView1;
		internal Panel Panel1;
		internal SplitContainer SplitContainer1;
		internal Label LabelComPortStatusMain;
		internal Timer Timer1;
		internal Label LabelConnectedDeviceMain;
		internal Timer Timer2;
		internal Button ButtonConnect;
		internal Button ButtonDisconnect;
		internal Label LabelComPortNameMain;
		internal ToolStripLabel LabelStartProgram;
		internal ToolStripSeparator ToolStripSeparator1;
		internal ToolStripMenuItem ConnectDeviceToolStripMenuItem;
		internal ToolStripMenuItem DisconnectDeviceToolStripMenuItem;
		internal ToolStripMenuItem StartProgramToolStripMenuItem;
		internal ToolStripSeparator ToolStripSeparator2;
		internal ToolStripMenuItem HelpToolStripMenuItem;
		internal ToolStripMenuItem OptionsToolStripMenuItem;
		internal HelpProvider HelpProvider1;
		public FormConfiSoft()
		{
			InitializeComponent();
			if (FormConfiSoft.defaultInstance == null)
			{
				FormConfiSoft.defaultInstance = this;
			}
		}
		
		public static FormConfiSoft Default
		{
			get
			{
				if (FormConfiSoft.defaultInstance == null)
				{
					FormConfiSoft.defaultInstance = new FormConfiSoft();
					FormConfiSoft.defaultInstance.FormClosed += new FormClosedEventHandler(FormConfiSoft.defaultInstance_FormClosed);
				}
				return FormConfiSoft.defaultInstance;
			}
		}
		
		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			FormConfiSoft.defaultInstance = null;
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		// Required by the Windows Form Designer
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.FormClosed += new FormClosedEventHandler(this.FormConfiSoft_FormClosed);
			this.Load += new EventHandler(this.FormConfiSoft_Load);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfiSoft));
			this.MenuStrip1 = new MenuStrip();
			this.FileToolStripMenuItem = new ToolStripMenuItem();
			this.ConnectDeviceToolStripMenuItem = new ToolStripMenuItem();
			this.ConnectDeviceToolStripMenuItem.Click += new EventHandler(this.ConnectDeviceToolStripMenuItem_Click);
			this.DisconnectDeviceToolStripMenuItem = new ToolStripMenuItem();
			this.DisconnectDeviceToolStripMenuItem.Click += new EventHandler(this.DisconnectDeviceToolStripMenuItem_Click);
			this.ToolStripSeparator2 = new ToolStripSeparator();
			this.StartProgramToolStripMenuItem = new ToolStripMenuItem();
			this.StartProgramToolStripMenuItem.Click += new EventHandler(this.StartProgramToolStripMenuItem_Click);
			this.ToolStripSeparator1 = new ToolStripSeparator();
			this.CloseToolStripMenuItem = new ToolStripMenuItem();
			this.CloseToolStripMenuItem.Click += new EventHandler(this.CloseToolStripMenuItem_Click);
			this.HelpToolStripMenuItem = new ToolStripMenuItem();
			this.HelpToolStripMenuItem.Click += new EventHandler(this.HelpToolStripMenuItem_Click);
			this.OptionsToolStripMenuItem = new ToolStripMenuItem();
			this.OptionsToolStripMenuItem.Click += new EventHandler(this.OptionsToolStripMenuItem_Click);
			this.ToolStrip1 = new ToolStrip();
			this.LabelStartProgram = new ToolStripLabel();
			this.LabelStartProgram.Click += new EventHandler(this.LabelStartProgram_Click);
			this.StatusStrip1 = new StatusStrip();
			this.ImageList1 = new ImageList(this.components);
			this.TreeView1 = new TreeView();
			this.TreeView1.AfterSelect += new TreeViewEventHandler(this.TreeView1_AfterSelect_1);
			this.Panel1 = new Panel();
			this.LabelComPortNameMain = new Label();
			this.ButtonDisconnect = new Button();
			this.ButtonDisconnect.Click += new EventHandler(this.ButtonDisconnect_Click);
			this.ButtonConnect = new Button();
			this.ButtonConnect.Click += new EventHandler(this.ButtonConnect_Click);
			this.LabelConnectedDeviceMain = new Label();
			this.LabelComPortStatusMain = new Label();
			this.SplitContainer1 = new SplitContainer();
			this.Timer1 = new Timer(this.components);
			this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
			this.Timer2 = new Timer(this.components);
			this.Timer2.Tick += new EventHandler(this.Timer2_Tick);
			this.HelpProvider1 = new HelpProvider();
			this.MenuStrip1.SuspendLayout();
			this.ToolStrip1.SuspendLayout();
			this.Panel1.SuspendLayout();
			this.SplitContainer1.Panel1.SuspendLayout();
			this.SplitContainer1.Panel2.SuspendLayout();
			this.SplitContainer1.SuspendLayout();
			this.SuspendLayout();
			//MenuStrip1
			//
			this.MenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.FileToolStripMenuItem,
				this.HelpToolStripMenuItem,
				this.OptionsToolStripMenuItem
			});
			this.MenuStrip1.Location = new Point(0, 0);
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.Size = new Size(992, 24);
			this.MenuStrip1.TabIndex = 0;
			this.MenuStrip1.Text = "MenuStrip1";
			//FileToolStripMenuItem
			//
			this.FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.ConnectDeviceToolStripMenuItem,
				this.DisconnectDeviceToolStripMenuItem,
				this.ToolStripSeparator2,
				this.StartProgramToolStripMenuItem,
				this.ToolStripSeparator1,
				this.CloseToolStripMenuItem
			});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Size = new Size(37, 20);
			this.FileToolStripMenuItem.Text = "&File";
			//ConnectDeviceToolStripMenuItem
			//
			this.ConnectDeviceToolStripMenuItem.Name = "ConnectDeviceToolStripMenuItem";
			this.ConnectDeviceToolStripMenuItem.Size = new Size(170, 22);
			this.ConnectDeviceToolStripMenuItem.Text = "&Connect device";
			//DisconnectDeviceToolStripMenuItem
			//
			this.DisconnectDeviceToolStripMenuItem.Name = "DisconnectDeviceToolStripMenuItem";
			this.DisconnectDeviceToolStripMenuItem.Size = new Size(170, 22);
			this.DisconnectDeviceToolStripMenuItem.Text = "&Disconnect device";
			//ToolStripSeparator2
			//
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new Size(167, 6);
			//StartProgramToolStripMenuItem
			//
			this.StartProgramToolStripMenuItem.Name = "StartProgramToolStripMenuItem";
			this.StartProgramToolStripMenuItem.Size = new Size(170, 22);
			this.StartProgramToolStripMenuItem.Text = "StartProgram";
			//ToolStripSeparator1
			//
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new Size(167, 6);
			//CloseToolStripMenuItem
			//
			this.CloseToolStripMenuItem.Name = "CloseToolStripMenuItem";
			this.CloseToolStripMenuItem.Size = new Size(170, 22);
			this.CloseToolStripMenuItem.Text = "&Exit";
			//HelpToolStripMenuItem
			//
			this.HelpToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
			this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
			this.HelpToolStripMenuItem.RightToLeft = RightToLeft.No;
			this.HelpToolStripMenuItem.Size = new Size(52, 20);
			this.HelpToolStripMenuItem.Text = "&About";
			//OptionsToolStripMenuItem
			//
			this.OptionsToolStripMenuItem.Name = "OptionsToolStripMenuItem";
			this.OptionsToolStripMenuItem.Size = new Size(61, 20);
			this.OptionsToolStripMenuItem.Text = "&Options";
			//ToolStrip1
			//
			this.ToolStrip1.Items.AddRange(new ToolStripItem[] { this.LabelStartProgram });
			this.ToolStrip1.Location = new Point(0, 24);
			this.ToolStrip1.Name = "ToolStrip1";
			this.ToolStrip1.Size = new Size(992, 25);
			this.ToolStrip1.TabIndex = 1;
			this.ToolStrip1.Text = "ToolStrip1";
			//LabelStartProgram
			//
			this.LabelStartProgram.Name = "LabelStartProgram";
			this.LabelStartProgram.Size = new Size(77, 22);
			this.LabelStartProgram.Text = "StartProgram";
			//StatusStrip1
			//
			this.StatusStrip1.Location = new Point(0, 744);
			this.StatusStrip1.Name = "StatusStrip1";
			this.StatusStrip1.Size = new Size(992, 22);
			this.StatusStrip1.TabIndex = 2;
			this.StatusStrip1.Text = "StatusStrip1";
			//ImageList1
			//
			this.ImageList1.ImageStream = (ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList1.Images.SetKeyName(0, "usb.ico");
			this.ImageList1.Images.SetKeyName(1, "usb2.ico");
			this.ImageList1.Images.SetKeyName(2, "SYMEZA.ICO");
			//TreeView1
			//
			this.TreeView1.Dock = DockStyle.Fill;
			this.TreeView1.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
			this.TreeView1.ImageIndex = 0;
			this.TreeView1.ImageList = this.ImageList1;
			this.TreeView1.Location = new Point(0, 0);
			this.TreeView1.Name = "TreeView1";
			this.TreeView1.SelectedImageIndex = 0;
			this.TreeView1.Size = new Size(183, 590);
			this.TreeView1.TabIndex = 5;
			//Panel1
			//
			this.Panel1.Controls.Add(this.LabelComPortNameMain);
			this.Panel1.Controls.Add(this.ButtonDisconnect);
			this.Panel1.Controls.Add(this.ButtonConnect);
			this.Panel1.Controls.Add(this.LabelConnectedDeviceMain);
			this.Panel1.Controls.Add(this.LabelComPortStatusMain);
			this.Panel1.Dock = DockStyle.Fill;
			this.Panel1.Location = new Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new Size(183, 97);
			this.Panel1.TabIndex = 7;
			//LabelComPortNameMain
			//
			this.LabelComPortNameMain.AutoSize = true;
			this.LabelComPortNameMain.Location = new Point(117, 10);
			this.LabelComPortNameMain.Name = "LabelComPortNameMain";
			this.LabelComPortNameMain.Size = new Size(98, 13);
			this.LabelComPortNameMain.TabIndex = 8;
			this.LabelComPortNameMain.Text = "ComPortNameMain";
			//ButtonDisconnect
			//
			this.ButtonDisconnect.Location = new Point(95, 56);
			this.ButtonDisconnect.Name = "ButtonDisconnect";
			this.ButtonDisconnect.Size = new Size(75, 23);
			this.ButtonDisconnect.TabIndex = 8;
			this.ButtonDisconnect.Text = "Disconnect";
			this.ButtonDisconnect.UseVisualStyleBackColor = true;
			//ButtonConnect
			//
			this.ButtonConnect.Location = new Point(14, 56);
			this.ButtonConnect.Name = "ButtonConnect";
			this.ButtonConnect.Size = new Size(75, 23);
			this.ButtonConnect.TabIndex = 8;
			this.ButtonConnect.Text = "Connect";
			this.ButtonConnect.UseVisualStyleBackColor = true;
			//LabelConnectedDeviceMain
			//
			this.LabelConnectedDeviceMain.AutoSize = true;
			this.LabelConnectedDeviceMain.Location = new Point(11, 32);
			this.LabelConnectedDeviceMain.Name = "LabelConnectedDeviceMain";
			this.LabelConnectedDeviceMain.Size = new Size(116, 13);
			this.LabelConnectedDeviceMain.TabIndex = 6;
			this.LabelConnectedDeviceMain.Text = "ConnectedDeviceMain";
			//LabelComPortStatusMain
			//
			this.LabelComPortStatusMain.AutoSize = true;
			this.LabelComPortStatusMain.Location = new Point(11, 10);
			this.LabelComPortStatusMain.Name = "LabelComPortStatusMain";
			this.LabelComPortStatusMain.Size = new Size(100, 13);
			this.LabelComPortStatusMain.TabIndex = 0;
			this.LabelComPortStatusMain.Text = "ComPortStatusMain";
			//SplitContainer1
			//
			this.SplitContainer1.BorderStyle = BorderStyle.FixedSingle;
			this.SplitContainer1.Dock = DockStyle.Left;
			this.SplitContainer1.Location = new Point(0, 49);
			this.SplitContainer1.Name = "SplitContainer1";
			this.SplitContainer1.Orientation = Orientation.Horizontal;
			//SplitContainer1.Panel1
			//
			this.SplitContainer1.Panel1.Controls.Add(this.TreeView1);
			//SplitContainer1.Panel2
			//
			this.SplitContainer1.Panel2.Controls.Add(this.Panel1);
			this.SplitContainer1.Size = new Size(185, 695);
			this.SplitContainer1.SplitterDistance = 592;
			this.SplitContainer1.TabIndex = 0;
			//Timer1
			//
			this.Timer1.Enabled = true;
			this.Timer1.Interval = 400;
			//Timer2
			//
			this.Timer2.Enabled = true;
			this.Timer2.Interval = 400;
			//FormConfiSoft
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(992, 766);
			this.Controls.Add(this.SplitContainer1);
			this.Controls.Add(this.StatusStrip1);
			this.Controls.Add(this.ToolStrip1);
			this.Controls.Add(this.MenuStrip1);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.MenuStrip1;
			this.Name = "FormConfiSoft";
			this.Text = "MineTra";
			this.MenuStrip1.ResumeLayout(false);
			this.MenuStrip1.PerformLayout();
			this.ToolStrip1.ResumeLayout(false);
			this.ToolStrip1.PerformLayout();
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			this.SplitContainer1.Panel1.ResumeLayout(false);
			this.SplitContainer1.Panel2.ResumeLayout(false);
			this.SplitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
	
}

namespace MineTra
{
	public partial class FormConfiSoft
	{
		public void FormConfiSoft_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			
			// Close COM port
			FormCommunication.Default.ButtonExit_Click(sender, e);
			
		}
		
		public void FormConfiSoft_Load(object sender, EventArgs e)
		{
			
			// Load Treeview1
			TreeView1.ExpandAll();
			this.UpdateTreeView(sender, e);
			
			LabelStartProgram.Text = "";
			StartProgramToolStripMenuItem.Text = "";
			
			// Plaats gegeven in registry
			Module1.myUnit = (string)Registry.GetValue(Module1.MyMineTraString, "myUnit", (object)"myUnit");
			if (Operators.CompareString(Module1.myUnit, "", false) == 0)
			{
				Module1.myUnit = "°C";
				Registry.SetValue(Module1.MyMineTraString, "myUnit", Module1.myUnit);
			}
			if (Operators.CompareString(Module1.myUnit, "myUnit", false) == 0)
			{
				Module1.myUnit = "°C";
				Registry.SetValue(Module1.MyMineTraString, "myUnit", Module1.myUnit);
			}
			if (Module1.myUnit == null)
			{
				Module1.myUnit = "°C";
				Registry.SetValue(Module1.MyMineTraString, "myUnit", Module1.myUnit);
			}
			
			
			Module1.ShowAllProgram = (string)Registry.GetValue(Module1.MyMineTraString, "ShowAllProgram", (object)"ShowAllProgram");
			if (Operators.CompareString(Module1.ShowAllProgram, "", false) == 0)
			{
				
				Module1.ShowAllProgram = "True";
				Registry.SetValue(Module1.MyMineTraString, "ShowAllProgram", "True");
			}
			if (Module1.ShowAllProgram == null)
			{
				
				Module1.ShowAllProgram = "True";
				Registry.SetValue(Module1.MyMineTraString, "ShowAllProgram", "True");
			}
			if (Operators.CompareString(Module1.ShowAllProgram, "ShowAllProgram", false) == 0)
			{
				Module1.ShowAllProgram = "True";
				Registry.SetValue(Module1.MyMineTraString, "ShowAllProgram", "True");
			}
			
			if (Operators.CompareString(Module1.ShowAllProgram, "True", false) == 0)
			{
				Module1.ShowMinIPAQSoft = "True";
				Module1.Show201Soft = "True";
				Module1.Show220Soft = System.Convert.ToBoolean(bool.Parse("True"));
			}
			else
			{
				
				Module1.ShowMinIPAQSoft = (string)Registry.GetValue(Module1.MyMineTraString, "ShowMinIPAQSoft", (object)"ShowMinIPAQSoft");
				Module1.Show201Soft = (string)Registry.GetValue(Module1.MyMineTraString, "Show201Soft", (object)"Show201Soft");
				Module1.Show220Soft = System.Convert.ToBoolean(Registry.GetValue(Module1.MyMineTraString, "Show220Soft", (object)"False"));
			}
		}
		
		
		
		public void CloseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormCommunication.Default.ButtonExit_Click(sender, e);
			ProjectData.EndApp();
		}
		
		// ------------------------------------------------------------------------------------------
		// Update TreeView
		// ------------------------------------------------------------------------------------------
		public void UpdateTreeView(object sender, System.EventArgs e)
		{
			
			string TempUsbSoft = Module1.ConnectedDeviceText;
			string StartProgram = Module1.ConnectedDeviceText;
			
			
			// Remove all elements from Treeview
			TreeView1.Nodes.Clear();
			
			TreeNode TreeMainNode = TreeView1.Nodes.Add("USB-ConfKit");
			TreeMainNode.ImageIndex = 1;
			TreeMainNode.SelectedImageIndex = 1;
			
			if ((Module1.USBConnectedTrue == true))
			{
				
				TreeMainNode.NodeFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
				TreeMainNode.Text = "USB-ConfKit";
			}
			
			// Load TreeView1 with data
			if (Module1.ShowMinIPAQSoft == "True")
			{
				
				TreeNode TreeNodeSoft1 = TreeMainNode.Nodes.Add("MinIPAQ Soft");
				TreeNodeSoft1.ImageIndex = 2;
				TreeNodeSoft1.SelectedImageIndex = 2;
				
				if (Operators.CompareString(TempUsbSoft, "MINIPAQ   ", false) == 0)
				{
					
					TreeNode TreeNodeSub1Soft1 = TreeNodeSoft1.Nodes.Add("MINIPAQ");
					TreeNodeSoft1.NodeFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
					TreeNodeSub1Soft1.NodeFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
				}
				else
				{
					
					TreeNodeSoft1.Nodes.Add("Not connected");
				}
			}
			
			if (Module1.Show201Soft == "True")
			{
				
				TreeNode TreeNode201Soft2 = TreeMainNode.Nodes.Add("201 Soft");
				TreeNode201Soft2.ImageIndex = 2;
				TreeNode201Soft2.SelectedImageIndex = 2;
				
				if (Operators.CompareString(TempUsbSoft, "MICROPAQ  ", false) == 0)
				{
					
					TreeNode TreeNodeSub2Soft2 = TreeNode201Soft2.Nodes.Add("C201");
					TreeNode201Soft2.NodeFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
					TreeNodeSub2Soft2.NodeFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
				}
				else if (Operators.CompareString(TempUsbSoft, "C201      ", false) == 0)
				{
					
					TreeNode TreeNodeSub2Soft2 = TreeNode201Soft2.Nodes.Add("C201");
					TreeNode201Soft2.NodeFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
					TreeNodeSub2Soft2.NodeFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
				}
				else
				{
					
					TreeNode201Soft2.Nodes.Add("Not connected");
				}
			}
			
			if (Module1.Show220Soft)
			{
				
				TreeNode TreeNodeSoft3 = TreeMainNode.Nodes.Add("220 Soft");
				TreeNodeSoft3.ImageIndex = 2;
				TreeNodeSoft3.SelectedImageIndex = 2;
				
				if (Operators.CompareString(TempUsbSoft, "C220X     ", false) == 0)
				{
					
					TreeNode TreeNodeSub1Soft3 = TreeNodeSoft3.Nodes.Add("C220 / C220X");
					TreeNodeSoft3.NodeFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
					TreeNodeSub1Soft3.NodeFont = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
				}
				else
				{
					
					TreeNodeSoft3.Nodes.Add("Not connected");
				}
			}
			
			TreeMainNode.ExpandAll();
			
			// Fill menu
			if (Operators.CompareString(StartProgram, "MINIPAQ   ", false) == 0)
			{
				LabelStartProgram.Text = "Start MinIPAQ Soft";
				StartProgramToolStripMenuItem.Text = "&Start MinIPAQ Soft";
			}
			else if (Operators.CompareString(StartProgram, "MICROPAQ  ", false) == 0)
			{
				LabelStartProgram.Text = "Start 201 Soft";
				StartProgramToolStripMenuItem.Text = "&Start 201 Soft";
			}
			else if (Operators.CompareString(StartProgram, "C201      ", false) == 0)
			{
				LabelStartProgram.Text = "Start 201 Soft";
				StartProgramToolStripMenuItem.Text = "&Start 201 Soft";
			}
			else if (Operators.CompareString(StartProgram, "C220X     ", false) == 0)
			{
				LabelStartProgram.Text = "Start 220 Soft";
				StartProgramToolStripMenuItem.Text = "&Start 220 Soft";
			}
			else
			{
				LabelStartProgram.Text = "";
				StartProgramToolStripMenuItem.Text = "";
			}
		}
		
		// Start specific program
		public void TreeView1_AfterSelect_1(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			
			object TextSelected = e.Node.Text;
			if( String.Equals((string)TextSelected,"MinIPAQ Soft") || String.Equals((string)TextSelected,"MINIPAQ") )
			{
				ProcessStartInfo StartInfo = null;
				System.Diagnostics.Process NewProcess = new System.Diagnostics.Process();
				StartInfo = new System.Diagnostics.ProcessStartInfo(Convert.ToString(Module1.StartMapMiniSoft + "\\MINIPAQ.exe") );
				NewProcess.StartInfo=StartInfo;
				WindowState = FormWindowState.Minimized;
				Hide();
				NewProcess.Start();
				
				// Wait for user
				NewProcess.WaitForExit();
				
				//Go back to mainpage
				Show();
				WindowState = FormWindowState.Normal;
				
				UpdateTreeView(sender, e);
				
			}
			
			
			if (String.Equals((string)TextSelected, "201 Soft")|| String.Equals((string)TextSelected, "C201"))
			{
				
				if (MyFormMicroPAQSoftStatus == false)
				{
					
					FormMicroPAQSoft MicroPAQFormSoft = new FormMicroPAQSoft();
					
					// Display window
					MicroPAQFormSoft.MdiParent = this;
					MicroPAQFormSoft.Show();
					
					MyFormMicroPAQSoft = MicroPAQFormSoft;
					MyFormMicroPAQSoftStatus = true;
				}
				
				// Update treeview
				UpdateTreeView(sender, e);
			}
			else if ((string)TextSelected == "220 Soft" || (string)TextSelected == "C220 / C220X")
			{
				
				if (MyForm220SoftStatus == false)
				{
					
					Form220Soft Form220Soft = new Form220Soft();
					
					// Display window
					Form220Soft.MdiParent = this;
					Form220Soft.Show();
					
					MyForm220Soft = Form220Soft;
					MyForm220SoftStatus = true;
				}
				
				// Update treeview
				UpdateTreeView(sender, e);
			}
			
		}
		
		public void Timer1_Tick(object sender, System.EventArgs e)
		{
			
			// Hard of soft reset communication
			FormCommunication.Default.Show();
			FormCommunication.Default.Hide();
			
			//Disable timr1, one time use
			Timer1.Enabled = false;
		}
		
		public void Timer2_Tick(object sender, System.EventArgs e)
		{
			
			LabelComPortStatusMain.Text = Module1.ComPortStatusText;
			
			
			switch (Module1.ConnectedDeviceText)
			{
				case "MICROPAQ  ":
					LabelConnectedDeviceMain.Text = "C201";
					break;
				case "C220X     ":
					LabelConnectedDeviceMain.Text = "C220 / C220X";
					break;
				default:
					LabelConnectedDeviceMain.Text = Module1.ConnectedDeviceText;
					break;
			}
			
			LabelComPortNameMain.Text = Module1.ComPortNameText;
			
			// Update treeview if needed, only on change
			if (USBConnectedTrueStatus != Module1.USBConnectedTrue)
			{
				UpdateTreeView(sender, e);
				USBConnectedTrueStatus = Module1.USBConnectedTrue;
			}
			
			if (ConnectedDeviceTextStatus != Module1.ConnectedDeviceText)
			{
				UpdateTreeView(sender, e);
				ConnectedDeviceTextStatus = Module1.ConnectedDeviceText;
			}
			
		}
		
		
		public void ButtonConnect_Click(object sender, System.EventArgs e)
		{
			FormCommunication.Default.ButtonConnect_Click(sender, e);
			
		}
		
		
		public void ButtonDisconnect_Click(object sender, System.EventArgs e)
		{
			
			// ------------------- Close MUX/DAC comport --------------------------
			if (Operators.CompareString(Module1.ConnectedDeviceText, "MINIPAQ   ", false) == 0)
			{
				FormCommunication.Default.SendCommand_ESC_MiniSoft();
				FormCommunication.Default.CloseComport();
			}
			else
			{
				FormCommunication.Default.OpenComport("OFF USB", false);
				FormCommunication.Default.Timer_500.Enabled = false;
			}
			
			
			// ---------------- MICROPAQ Hide Form if not going to use event (Unload)  ---------------
			if (Operators.CompareString(Module1.ConnectedDeviceText, "MICROPAQ  ", false) == 0)
			{
				if (MyFormMicroPAQSoftStatus == true)
				{
					MyFormMicroPAQSoft.Hide();
					FormCalibration.Default.Hide();
					MyFormMicroPAQSoftStatus = false;
				}
			}
			
			
			// ---------------- C201 Hide Form if not going to use event (Unload)  ---------------
			if (Operators.CompareString(Module1.ConnectedDeviceText, "C201      ", false) == 0)
			{
				if (MyFormMicroPAQSoftStatus == true)
				{
					MyFormMicroPAQSoft.Hide();
					FormCalibration.Default.Hide();
					MyFormMicroPAQSoftStatus = false;
				}
			}
			
			
			// ---------------- C220 Save 220 setup/data on Disconnect ---------------
			if (Operators.CompareString(Module1.ConnectedDeviceText, "C220X     ", false) == 0)
			{
				
				// Close form
				if (MyForm220SoftStatus == true)
				{
					MyForm220Soft.Hide();
					FormCalibration.Default.Hide();
					MyForm220SoftStatus = false;
				}
				
				// Uitmidleidigen en datalogging stopzetten
				MineTra.ModuleMicoPAQ.EndMicroSoft();
				
				FormCommunication.Default.Timer_500.Enabled = false;
			}
			
			// Zet alles op VERBINING VERBREKEN
			Module1.ConnectedDeviceText = "USB       ";
			
		}
		
		
		public void LabelStartProgram_Click(object sender, System.EventArgs e)
		{
			
			
			// Start with met programa
			string TextSelectedSoft = LabelStartProgram.Text;
			if (TextSelectedSoft == "Start MinIPAQ Soft")
			{
				
				ProcessStartInfo StartInfo = null;
				System.Diagnostics.Process NewProcess = new System.Diagnostics.Process();
				StartInfo = new System.Diagnostics.ProcessStartInfo( Convert.ToString( Module1.StartMapMiniSoft + "\\MINIPAQ.exe") );
				NewProcess.StartInfo=StartInfo;
				WindowState = FormWindowState.Minimized;
				Hide();
				NewProcess.Start();
				
				//Wait for user
				NewProcess.WaitForExit();
				
				//Go back to mainpage
				Show();
				WindowState = FormWindowState.Normal;
				
				
			}
			
			if (TextSelectedSoft == "Start 201 Soft" && !MyFormMicroPAQSoftStatus)
			{
				
				FormMicroPAQSoft MicroPAQFormSoft = new FormMicroPAQSoft();
				
				// Display window
				MicroPAQFormSoft.MdiParent = this;
				MicroPAQFormSoft.Show();
				
				MyFormMicroPAQSoft = MicroPAQFormSoft;
				MyFormMicroPAQSoftStatus = true;
			}
			
			// Start with met programa
			if (TextSelectedSoft == "Start 220 Soft" && !MyForm220SoftStatus)
			{
				
				Form220Soft Form220Soft = new Form220Soft();
				
				// Display window
				Form220Soft.MdiParent = this;
				Form220Soft.Show();
				
				MyForm220Soft = Form220Soft;
				MyForm220SoftStatus = true;
			}
			
		}
		
		public void ConnectDeviceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ButtonConnect_Click(sender, e);
		}
		
		public void DisconnectDeviceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ButtonDisconnect_Click(sender, e);
		}
		
		public void StartProgramToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			LabelStartProgram_Click(sender, e);
		}
		
		public void HelpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AboutMineTra.Default.Show();
		}
		
		public void OptionsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			
			FormMineTraOptions.Default.Show();
		}
	}
	
}
