/*
 * Runs a fixed window that shows two input channel readings, a current loop value in mA, a
 * difference temperature and two sensor statuses, all fed from hard-coded demo strings. The load
 * handler writes the starting values and resets a tick counter. Timer1 then rewrites the fields at
 * set counts and advances a wrapping progress bar. A static default instance is created lazily and
 * cleared when that form closes. The Exit button only hides the window, so the same instance and
 * counter carry on.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace MineTra
{
	[DesignerGenerated()]
	public class FormView : Form
	{
		private static FormView defaultInstance;

		/// <summary>
		/// Handlers are attached before InitializeComponent. The first FormView ever built becomes
		/// the default, whether it came from Default or from a plain new, and only that instance
		/// gets the handler that clears the default.
		/// </summary>
		public FormView()
		{
			this.Load += FormView_Load;
			this.Validated += FormView_Validated;

			InitializeComponent();
			if (defaultInstance == null)
			{
				MineTra.FormView.defaultInstance = this;
				this.FormClosed += defaultInstance_FormClosed;
			}
		}

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public static FormView Default
		{
			get
			{
				// The constructor gives the new form the FormClosed handler that clears the
				// default again.
				if (defaultInstance == null)
				{
					defaultInstance = new FormView();
				}

				return defaultInstance;
			}
		}

		/// <summary>
		/// Clearing the field makes the next Default access build a new form instead of returning
		/// the closed one.
		/// </summary>
		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		private IContainer components;

		internal Label Label1;
		internal Label Label2;
		internal RichTextBox RichTextBoxChannel_1;
		internal Panel Panel1;
		internal RichTextBox RichTextBoxChannel_2;
		internal Label Label3;
		internal Panel Panel2;
		internal Label Label4;
		internal RichTextBox RichTextBoxCelsius;
		internal Label Label5;
		internal RichTextBox RichTextBoxCurrentLoop;
		internal Label Label6;
		internal Panel Panel3;
		internal Label Label7;
		internal Label Label8;
		internal Label Label9;
		internal Label Label11;
		internal Label Label10;
		internal RichTextBox RichTextBoxStatus_1;
		internal Label Label13;
		internal Label Label12;
		internal RichTextBox RichTextBoxStatus_2;
		internal Timer Timer1;
		internal Button Button1;
		internal ProgressBar ProgressBar1;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormView));
			this.Label1 = new System.Windows.Forms.Label();
			this.Label1.Click += Label1_Click;
			this.Label2 = new System.Windows.Forms.Label();
			this.RichTextBoxChannel_1 = new System.Windows.Forms.RichTextBox();
			this.RichTextBoxChannel_1.TextChanged += RichTextBoxChannel_1_TextChanged;
			this.Panel1 = new System.Windows.Forms.Panel();
			this.Panel1.Paint += Panel1_Paint;
			this.Label13 = new System.Windows.Forms.Label();
			this.Label12 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label3.Click += Label3_Click;
			this.RichTextBoxChannel_2 = new System.Windows.Forms.RichTextBox();
			this.RichTextBoxChannel_2.TextChanged += RichTextBoxChannel_2_TextChanged;
			this.Panel2 = new System.Windows.Forms.Panel();
			this.Label11 = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.RichTextBoxCelsius = new System.Windows.Forms.RichTextBox();
			this.RichTextBoxCelsius.TextChanged += RichTextBoxCelsius_TextChanged;
			this.Label5 = new System.Windows.Forms.Label();
			this.RichTextBoxCurrentLoop = new System.Windows.Forms.RichTextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.Panel3 = new System.Windows.Forms.Panel();
			this.RichTextBoxStatus_2 = new System.Windows.Forms.RichTextBox();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.RichTextBoxStatus_1 = new System.Windows.Forms.RichTextBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.Timer1.Tick += Timer1_Tick;
			this.Button1 = new System.Windows.Forms.Button();
			this.Button1.Click += Button1_Click;
			this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
			this.ProgressBar1.Click += ProgressBar1_Click;
			this.Panel1.SuspendLayout();
			this.Panel2.SuspendLayout();
			this.Panel3.SuspendLayout();
			this.SuspendLayout();
			//Label1
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label1.Location = new System.Drawing.Point(14, 45);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(85, 20);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Channel 1:";
			//Label2
			this.Label2.AutoSize = true;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label2.Location = new System.Drawing.Point(14, 86);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(85, 20);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "Channel 2:";
			//RichTextBoxChannel_1
			this.RichTextBoxChannel_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.RichTextBoxChannel_1.Location = new System.Drawing.Point(116, 41);
			this.RichTextBoxChannel_1.Multiline = false;
			this.RichTextBoxChannel_1.Name = "RichTextBoxChannel_1";
			this.RichTextBoxChannel_1.ReadOnly = true;
			this.RichTextBoxChannel_1.RightToLeft = RightToLeft.Yes;
			this.RichTextBoxChannel_1.Size = new System.Drawing.Size(136, 24);
			this.RichTextBoxChannel_1.TabIndex = 2;
			this.RichTextBoxChannel_1.Text = "";
			//Panel1
			this.Panel1.BorderStyle = BorderStyle.Fixed3D;
			this.Panel1.Controls.Add(this.Label13);
			this.Panel1.Controls.Add(this.Label12);
			this.Panel1.Controls.Add(this.Label3);
			this.Panel1.Controls.Add(this.RichTextBoxChannel_2);
			this.Panel1.Controls.Add(this.Label2);
			this.Panel1.Controls.Add(this.RichTextBoxChannel_1);
			this.Panel1.Controls.Add(this.Label1);
			this.Panel1.Location = new System.Drawing.Point(12, 12);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(307, 131);
			this.Panel1.TabIndex = 3;
			//Label13
			this.Label13.AutoSize = true;
			this.Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label13.Location = new System.Drawing.Point(258, 86);
			this.Label13.Name = "Label13";
			this.Label13.Size = new System.Drawing.Size(25, 20);
			this.Label13.TabIndex = 7;
			this.Label13.Text = "°C";
			//Label12
			this.Label12.AutoSize = true;
			this.Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label12.Location = new System.Drawing.Point(258, 45);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(25, 20);
			this.Label12.TabIndex = 6;
			this.Label12.Text = "°C";
			//Label3
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label3.Location = new System.Drawing.Point(78, 12);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(147, 26);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "Input signals";
			//RichTextBoxChannel_2
			this.RichTextBoxChannel_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.RichTextBoxChannel_2.Location = new System.Drawing.Point(116, 82);
			this.RichTextBoxChannel_2.Multiline = false;
			this.RichTextBoxChannel_2.Name = "RichTextBoxChannel_2";
			this.RichTextBoxChannel_2.ReadOnly = true;
			this.RichTextBoxChannel_2.RightToLeft = RightToLeft.Yes;
			this.RichTextBoxChannel_2.Size = new System.Drawing.Size(136, 24);
			this.RichTextBoxChannel_2.TabIndex = 3;
			this.RichTextBoxChannel_2.Text = "";
			//Panel2
			this.Panel2.BorderStyle = BorderStyle.Fixed3D;
			this.Panel2.Controls.Add(this.Label11);
			this.Panel2.Controls.Add(this.Label10);
			this.Panel2.Controls.Add(this.Label4);
			this.Panel2.Controls.Add(this.RichTextBoxCelsius);
			this.Panel2.Controls.Add(this.Label5);
			this.Panel2.Controls.Add(this.RichTextBoxCurrentLoop);
			this.Panel2.Controls.Add(this.Label6);
			this.Panel2.Location = new System.Drawing.Point(334, 12);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(307, 131);
			this.Panel2.TabIndex = 4;
			//Label11
			this.Label11.AutoSize = true;
			this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label11.Location = new System.Drawing.Point(256, 90);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(25, 20);
			this.Label11.TabIndex = 6;
			this.Label11.Text = "°C";
			//Label10
			this.Label10.AutoSize = true;
			this.Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label10.Location = new System.Drawing.Point(256, 49);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(33, 20);
			this.Label10.TabIndex = 5;
			this.Label10.Text = "mA";
			//Label4
			this.Label4.AutoSize = true;
			this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label4.Location = new System.Drawing.Point(97, 12);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(153, 26);
			this.Label4.TabIndex = 4;
			this.Label4.Text = "Output signal";
			//RichTextBoxCelsius
			this.RichTextBoxCelsius.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.RichTextBoxCelsius.Location = new System.Drawing.Point(132, 86);
			this.RichTextBoxCelsius.Multiline = false;
			this.RichTextBoxCelsius.Name = "RichTextBoxCelsius";
			this.RichTextBoxCelsius.ReadOnly = true;
			this.RichTextBoxCelsius.RightToLeft = RightToLeft.Yes;
			this.RichTextBoxCelsius.Size = new System.Drawing.Size(118, 24);
			this.RichTextBoxCelsius.TabIndex = 3;
			this.RichTextBoxCelsius.Text = "";
			//Label5
			this.Label5.AutoSize = true;
			this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label5.Location = new System.Drawing.Point(14, 90);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(82, 20);
			this.Label5.TabIndex = 1;
			this.Label5.Text = "Diff. temp:";
			//RichTextBoxCurrentLoop
			this.RichTextBoxCurrentLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.RichTextBoxCurrentLoop.Location = new System.Drawing.Point(132, 45);
			this.RichTextBoxCurrentLoop.Multiline = false;
			this.RichTextBoxCurrentLoop.Name = "RichTextBoxCurrentLoop";
			this.RichTextBoxCurrentLoop.ReadOnly = true;
			this.RichTextBoxCurrentLoop.RightToLeft = RightToLeft.Yes;
			this.RichTextBoxCurrentLoop.Size = new System.Drawing.Size(118, 24);
			this.RichTextBoxCurrentLoop.TabIndex = 2;
			this.RichTextBoxCurrentLoop.Text = "";
			//Label6
			this.Label6.AutoSize = true;
			this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label6.Location = new System.Drawing.Point(14, 45);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(100, 20);
			this.Label6.TabIndex = 0;
			this.Label6.Text = "Current loop:";
			//Panel3
			this.Panel3.BorderStyle = BorderStyle.Fixed3D;
			this.Panel3.Controls.Add(this.RichTextBoxStatus_2);
			this.Panel3.Controls.Add(this.Label7);
			this.Panel3.Controls.Add(this.Label8);
			this.Panel3.Controls.Add(this.RichTextBoxStatus_1);
			this.Panel3.Controls.Add(this.Label9);
			this.Panel3.Location = new System.Drawing.Point(12, 159);
			this.Panel3.Name = "Panel3";
			this.Panel3.Size = new System.Drawing.Size(307, 114);
			this.Panel3.TabIndex = 5;
			//RichTextBoxStatus_2
			this.RichTextBoxStatus_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.RichTextBoxStatus_2.Location = new System.Drawing.Point(132, 71);
			this.RichTextBoxStatus_2.Multiline = false;
			this.RichTextBoxStatus_2.Name = "RichTextBoxStatus_2";
			this.RichTextBoxStatus_2.ReadOnly = true;
			this.RichTextBoxStatus_2.RightToLeft = RightToLeft.Yes;
			this.RichTextBoxStatus_2.Size = new System.Drawing.Size(107, 29);
			this.RichTextBoxStatus_2.TabIndex = 5;
			this.RichTextBoxStatus_2.Text = "Normal   ";
			//Label7
			this.Label7.AutoSize = true;
			this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label7.Location = new System.Drawing.Point(78, 10);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(87, 26);
			this.Label7.TabIndex = 4;
			this.Label7.Text = "Status:";
			//Label8
			this.Label8.AutoSize = true;
			this.Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label8.Location = new System.Drawing.Point(14, 74);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(77, 20);
			this.Label8.TabIndex = 1;
			this.Label8.Text = "Sensor 2:";
			//RichTextBoxStatus_1
			this.RichTextBoxStatus_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.RichTextBoxStatus_1.Location = new System.Drawing.Point(132, 36);
			this.RichTextBoxStatus_1.Multiline = false;
			this.RichTextBoxStatus_1.Name = "RichTextBoxStatus_1";
			this.RichTextBoxStatus_1.ReadOnly = true;
			this.RichTextBoxStatus_1.RightToLeft = RightToLeft.Yes;
			this.RichTextBoxStatus_1.Size = new System.Drawing.Size(107, 29);
			this.RichTextBoxStatus_1.TabIndex = 2;
			this.RichTextBoxStatus_1.Text = "Normal   ";
			//Label9
			this.Label9.AutoSize = true;
			this.Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			this.Label9.Location = new System.Drawing.Point(14, 39);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(77, 20);
			this.Label9.TabIndex = 0;
			this.Label9.Text = "Sensor 1:";
			//Timer1
			this.Timer1.Enabled = true;
			//Button1
			this.Button1.Location = new System.Drawing.Point(549, 245);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(80, 28);
			this.Button1.TabIndex = 6;
			this.Button1.Text = "Exit";
			this.Button1.UseVisualStyleBackColor = true;
			//ProgressBar1
			this.ProgressBar1.AccessibleRole = AccessibleRole.None;
			this.ProgressBar1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.ProgressBar1.Location = new System.Drawing.Point(325, 257);
			this.ProgressBar1.Name = "ProgressBar1";
			this.ProgressBar1.Size = new System.Drawing.Size(218, 16);
			this.ProgressBar1.TabIndex = 7;
			//FormView
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(650, 280);
			this.Controls.Add(this.ProgressBar1);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.Panel3);
			this.Controls.Add(this.Panel2);
			this.Controls.Add(this.Panel1);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "FormView";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "View Signals";
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			this.Panel2.ResumeLayout(false);
			this.Panel2.PerformLayout();
			this.Panel3.ResumeLayout(false);
			this.Panel3.PerformLayout();
			this.ResumeLayout(false);
		}


		public void Label1_Click(object sender, EventArgs e)
		{
		}

		public void Label3_Click(object sender, EventArgs e)
		{
		}

		public void Panel1_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Tick counter for Timer1_Tick; the load handler and the count of 50 set it back to 0.
		/// </summary>
		private int Timer;

		/// <summary>
		/// Starting from 0 after load, tick 5 writes channel 1 "100.00", loop "4.00" and temp
		/// "0.00". Tick 10 writes "100.01", "4.01" and "0.01". Ticks 15 and 20 change only channel
		/// 2. Tick 50 resets the counter, so the pattern repeats every 50 ticks.
		/// </summary>
		public void Timer1_Tick(object sender, EventArgs e)
		{
			Timer++;
			if (Timer == 5)
			{
				RichTextBoxChannel_1.Text = "100.00";
				RichTextBoxCurrentLoop.Text = "4.00";
				RichTextBoxCelsius.Text = "0.00";
			}

			if (Timer == 10)
			{
				RichTextBoxChannel_1.Text = "100.01";
				RichTextBoxCurrentLoop.Text = "4.01";
				RichTextBoxCelsius.Text = "0.01";
			}

			if (Timer == 15)
			{
				RichTextBoxChannel_2.Text = "100.00";
			}

			if (Timer == 20)
			{
				RichTextBoxChannel_2.Text = "100.01";
			}

			if (Timer == 50)
			{
				Timer = 0;
			}

			// With the ProgressBar default maximum of 100, resetting at 100 keeps the value in
			// 0–99, so the next increment never goes past the maximum, which would throw.
			ProgressBar1.Value++;
			if (ProgressBar1.Value == 100)
				ProgressBar1.Value = 0;
		}

		/// <summary>
		/// Sets the values shown before the first timer-driven update and restarts the tick cycle.
		/// </summary>
		public void FormView_Load(object sender, EventArgs e)
		{
			Timer = 0;
			RichTextBoxChannel_1.Text = "100";
			RichTextBoxChannel_2.Text = "100.1";
			RichTextBoxCurrentLoop.Text = "4.01";
			RichTextBoxCelsius.Text = "0.01";
		}

		/// <summary>
		/// Hide does not raise FormClosed, so Default keeps returning this form with its current
		/// counter and field values.
		/// </summary>
		public void Button1_Click(object sender, EventArgs e)
		{
			Hide();
		}

		public void FormView_Validated(object sender, EventArgs e)
		{
		}

		public void RichTextBoxChannel_2_TextChanged(object sender, EventArgs e)
		{
		}

		public void RichTextBoxChannel_1_TextChanged(object sender, EventArgs e)
		{
		}

		public void ProgressBar1_Click(object sender, EventArgs e)
		{
		}

		public void RichTextBoxCelsius_TextChanged(object sender, EventArgs e)
		{
		}
	}
}
