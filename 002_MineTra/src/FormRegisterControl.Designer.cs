using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MineTra
{
	[DesignerGenerated()]
	public partial class FormRegisterControl : Form
	{
		private System.ComponentModel.Container components;

		internal ComboBox ComboBoxLowLevel;
		internal TextBox TextBoxMin;
		internal TextBox TextBoxMax;
		internal Label Label1;
		internal Label Label2;
		internal TextBox TextBoxStep;
		internal Label Label3;
		internal ComboBox ComboBoxPGA;
		internal Label Label4;
		internal Label Label5;
		internal Button ButtonStart;
		internal Timer TimerManager;
		internal TextBox TextBoxCelsius;
		internal TextBox TextBoxResistance;
		internal Button Button1;
		internal Label Label6;
		internal Label Label7;
		internal RichTextBox RichTextBoxRegisterTest;
		internal TextBox TextBoxLowLevel;
		internal Label Label8;
		internal Label Label9;
		internal TextBox TextBoxHighLevel;
		internal Button ButtonStop;

		#region "Windows Form Designer generated code"
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Load += new System.EventHandler(this.FormRegisterControl_Load);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRegisterControl));
			this.ComboBoxLowLevel = new System.Windows.Forms.ComboBox();
			this.ComboBoxLowLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLowLevel_SelectedIndexChanged);
			this.TextBoxMin = new System.Windows.Forms.TextBox();
			this.TextBoxMax = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.TextBoxStep = new System.Windows.Forms.TextBox();
			this.TextBoxStep.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxTestLevel_KeyUp);
			this.TextBoxStep.Leave += new System.EventHandler(this.TextBoxTestLevel_Leave);
			this.TextBoxStep.TextChanged += new System.EventHandler(this.TextBoxTestLevel_TextChanged);
			this.Label3 = new System.Windows.Forms.Label();
			this.ComboBoxPGA = new System.Windows.Forms.ComboBox();
			this.ComboBoxPGA.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPGA_SelectedIndexChanged);
			this.Label4 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.ButtonStart = new System.Windows.Forms.Button();
			this.ButtonStart.Click += new System.EventHandler(this.ButtonStart_Click);
			this.TimerManager = new System.Windows.Forms.Timer(this.components);
			this.TimerManager.Tick += new System.EventHandler(this.TimerManager_Tick);
			this.TextBoxCelsius = new System.Windows.Forms.TextBox();
			this.TextBoxResistance = new System.Windows.Forms.TextBox();
			this.Button1 = new System.Windows.Forms.Button();
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Label6 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.RichTextBoxRegisterTest = new System.Windows.Forms.RichTextBox();
			this.TextBoxLowLevel = new System.Windows.Forms.TextBox();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label9 = new System.Windows.Forms.Label();
			this.TextBoxHighLevel = new System.Windows.Forms.TextBox();
			this.ButtonStop = new System.Windows.Forms.Button();
			this.ButtonStop.Click += new System.EventHandler(this.ButtonStop_Click);
			this.SuspendLayout();
			//
			//ComboBoxLowLevel
			//
			this.ComboBoxLowLevel.FormattingEnabled = true;
			this.ComboBoxLowLevel.Location = new System.Drawing.Point(17, 29);
			this.ComboBoxLowLevel.Name = "ComboBoxLowLevel";
			this.ComboBoxLowLevel.Size = new System.Drawing.Size(124, 21);
			this.ComboBoxLowLevel.TabIndex = 0;
			//
			//TextBoxMin
			//
			this.TextBoxMin.Location = new System.Drawing.Point(17, 83);
			this.TextBoxMin.Name = "TextBoxMin";
			this.TextBoxMin.Size = new System.Drawing.Size(123, 20);
			this.TextBoxMin.TabIndex = 3;
			//
			//TextBoxMax
			//
			this.TextBoxMax.Location = new System.Drawing.Point(168, 83);
			this.TextBoxMax.Name = "TextBoxMax";
			this.TextBoxMax.Size = new System.Drawing.Size(123, 20);
			this.TextBoxMax.TabIndex = 4;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(14, 65);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(24, 13);
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Min";
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(165, 65);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(27, 13);
			this.Label2.TabIndex = 6;
			this.Label2.Text = "Max";
			//
			//TextBoxStep
			//
			this.TextBoxStep.AcceptsReturn = true;
			this.TextBoxStep.Location = new System.Drawing.Point(17, 129);
			this.TextBoxStep.Name = "TextBoxStep";
			this.TextBoxStep.Size = new System.Drawing.Size(109, 20);
			this.TextBoxStep.TabIndex = 7;
			this.TextBoxStep.Text = "1";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(14, 113);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(112, 13);
			this.Label3.TabIndex = 8;
			this.Label3.Text = "Step in degree Celsius";
			//
			//ComboBoxPGA
			//
			this.ComboBoxPGA.FormattingEnabled = true;
			this.ComboBoxPGA.Location = new System.Drawing.Point(168, 29);
			this.ComboBoxPGA.Name = "ComboBoxPGA";
			this.ComboBoxPGA.Size = new System.Drawing.Size(124, 21);
			this.ComboBoxPGA.TabIndex = 9;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(14, 9);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(52, 13);
			this.Label4.TabIndex = 10;
			this.Label4.Text = "Low level";
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(165, 9);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(29, 13);
			this.Label5.TabIndex = 11;
			this.Label5.Text = "PGA";
			//
			//ButtonStart
			//
			this.ButtonStart.Location = new System.Drawing.Point(17, 208);
			this.ButtonStart.Name = "ButtonStart";
			this.ButtonStart.Size = new System.Drawing.Size(124, 33);
			this.ButtonStart.TabIndex = 12;
			this.ButtonStart.Text = "START";
			this.ButtonStart.UseVisualStyleBackColor = true;
			//
			//TextBoxCelsius
			//
			this.TextBoxCelsius.Location = new System.Drawing.Point(17, 385);
			this.TextBoxCelsius.Name = "TextBoxCelsius";
			this.TextBoxCelsius.Size = new System.Drawing.Size(123, 20);
			this.TextBoxCelsius.TabIndex = 13;
			//
			//TextBoxResistance
			//
			this.TextBoxResistance.Location = new System.Drawing.Point(146, 385);
			this.TextBoxResistance.Name = "TextBoxResistance";
			this.TextBoxResistance.Size = new System.Drawing.Size(123, 20);
			this.TextBoxResistance.TabIndex = 14;
			//
			//Button1
			//
			this.Button1.Location = new System.Drawing.Point(17, 339);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(85, 27);
			this.Button1.TabIndex = 15;
			this.Button1.Text = "Temp to Ohm";
			this.Button1.UseVisualStyleBackColor = true;
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(17, 369);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(114, 13);
			this.Label6.TabIndex = 16;
			this.Label6.Text = "Temperature in Celsius";
			//
			//Label7
			//
			this.Label7.AutoSize = true;
			this.Label7.Location = new System.Drawing.Point(143, 369);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(101, 13);
			this.Label7.TabIndex = 17;
			this.Label7.Text = "Temperature in ohm";
			//
			//RichTextBoxRegisterTest
			//
			this.RichTextBoxRegisterTest.Location = new System.Drawing.Point(337, 29);
			this.RichTextBoxRegisterTest.Name = "RichTextBoxRegisterTest";
			this.RichTextBoxRegisterTest.Size = new System.Drawing.Size(1024, 374);
			this.RichTextBoxRegisterTest.TabIndex = 18;
			this.RichTextBoxRegisterTest.Text = "";
			//
			//TextBoxLowLevel
			//
			this.TextBoxLowLevel.AcceptsReturn = true;
			this.TextBoxLowLevel.Location = new System.Drawing.Point(17, 171);
			this.TextBoxLowLevel.Name = "TextBoxLowLevel";
			this.TextBoxLowLevel.Size = new System.Drawing.Size(109, 20);
			this.TextBoxLowLevel.TabIndex = 19;
			this.TextBoxLowLevel.Text = "-10";
			//
			//Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.Location = new System.Drawing.Point(17, 155);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(52, 13);
			this.Label8.TabIndex = 20;
			this.Label8.Text = "Low level";
			//
			//Label9
			//
			this.Label9.AutoSize = true;
			this.Label9.Location = new System.Drawing.Point(165, 155);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(54, 13);
			this.Label9.TabIndex = 22;
			this.Label9.Text = "High level";
			//
			//TextBoxHighLevel
			//
			this.TextBoxHighLevel.AcceptsReturn = true;
			this.TextBoxHighLevel.Location = new System.Drawing.Point(165, 171);
			this.TextBoxHighLevel.Name = "TextBoxHighLevel";
			this.TextBoxHighLevel.Size = new System.Drawing.Size(109, 20);
			this.TextBoxHighLevel.TabIndex = 21;
			this.TextBoxHighLevel.Text = "10";
			//
			//ButtonStop
			//
			this.ButtonStop.Enabled = false;
			this.ButtonStop.Location = new System.Drawing.Point(165, 208);
			this.ButtonStop.Name = "ButtonStop";
			this.ButtonStop.Size = new System.Drawing.Size(124, 33);
			this.ButtonStop.TabIndex = 23;
			this.ButtonStop.Text = "STOP";
			this.ButtonStop.UseVisualStyleBackColor = true;
			//
			//FormRegisterControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1383, 415);
			this.Controls.Add(this.ButtonStop);
			this.Controls.Add(this.Label9);
			this.Controls.Add(this.TextBoxHighLevel);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.TextBoxLowLevel);
			this.Controls.Add(this.RichTextBoxRegisterTest);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.TextBoxResistance);
			this.Controls.Add(this.TextBoxCelsius);
			this.Controls.Add(this.ButtonStart);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.ComboBoxPGA);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.TextBoxStep);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.TextBoxMax);
			this.Controls.Add(this.TextBoxMin);
			this.Controls.Add(this.ComboBoxLowLevel);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "FormRegisterControl";
			this.Text = "FormRegisreControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
