namespace MineTra 
{
    public partial class FormVelteVikSerialNumber
    {
        #region " Codice generato da Progettazione Windows Form "

        private System.ComponentModel.Container components;

		[System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
		{
			try {
			    if (disposing && components != null) {
			        components.Dispose();
			    }
			}
			finally {
				base.Dispose(disposing);
			}

		}
		
		//NOTA: la procedura che segue è richiesta da Progettazione Windows Form
		//Può essere modificata in Progettazione Windows Form.  Non modificarla nell'editor del codice.
		internal System.Windows.Forms.Button Button1;
		internal System.Windows.Forms.Button ButtonRead;
		internal System.Windows.Forms.Timer Timer1;
		internal System.Windows.Forms.TextBox TextBoxSerialNumber;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.TextBox TextBoxCalibrationDate;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.TextBox TextBoxPrintFile;
		internal System.Windows.Forms.Label LabelPortNumber;
		internal System.Windows.Forms.Button ButtonSaveAS;
		internal System.Windows.Forms.Button ButtonSave;
		internal System.Windows.Forms.TextBox TextBoxFileName;
		internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;
		internal System.Windows.Forms.ToolTip ToolTip1;
		internal System.Windows.Forms.RichTextBox RichTextBox1;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.TextBox TextBoxAddedText;
		internal System.Windows.Forms.Button ButtonSaveSvg;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.TextBox TextBoxNewSerialNumber;
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.Leave += new System.EventHandler(this.FormVelteVikSerialNumber_Leave);
            this.Load += new System.EventHandler(this.FormVelteVikSerialNumber_Load);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVelteVikSerialNumber));
            this.Button1 = new System.Windows.Forms.Button();
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.ButtonRead = new System.Windows.Forms.Button();
            this.ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            this.TextBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.TextBoxCalibrationDate = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.TextBoxPrintFile = new System.Windows.Forms.TextBox();
            this.LabelPortNumber = new System.Windows.Forms.Label();
            this.ButtonSaveAS = new System.Windows.Forms.Button();
            this.ButtonSaveAS.Click += new System.EventHandler(this.ButtonSaveAS_Click);
            this.ButtonSave = new System.Windows.Forms.Button();
            this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            this.TextBoxFileName = new System.Windows.Forms.TextBox();
            this.TextBoxFileName.MouseHover += new System.EventHandler(this.TextBoxFileName_MouseHover);
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.TextBoxAddedText = new System.Windows.Forms.TextBox();
            this.ButtonSaveSvg = new System.Windows.Forms.Button();
            this.ButtonSaveSvg.Click += new System.EventHandler(this.ButtonSaveSvg_Click);
            this.Label6 = new System.Windows.Forms.Label();
            this.TextBoxNewSerialNumber = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            //Button1
            //
            this.Button1.Location = new System.Drawing.Point(185, 12);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(80, 55);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "Connect";
            this.Button1.UseVisualStyleBackColor = true;
            //
            //ButtonRead
            //
            this.ButtonRead.BackColor = System.Drawing.Color.Silver;
            this.ButtonRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ButtonRead.Location = new System.Drawing.Point(12, 449);
            this.ButtonRead.Name = "ButtonRead";
            this.ButtonRead.Size = new System.Drawing.Size(249, 55);
            this.ButtonRead.TabIndex = 1;
            this.ButtonRead.Text = "Read and Save";
            this.ButtonRead.UseVisualStyleBackColor = false;
            //
            //TextBoxSerialNumber
            //
            this.TextBoxSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.TextBoxSerialNumber.Location = new System.Drawing.Point(160, 276);
            this.TextBoxSerialNumber.Name = "TextBoxSerialNumber";
            this.TextBoxSerialNumber.Size = new System.Drawing.Size(105, 26);
            this.TextBoxSerialNumber.TabIndex = 2;
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label1.Location = new System.Drawing.Point(16, 279);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(113, 20);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Serial Number:";
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label2.Location = new System.Drawing.Point(16, 311);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(127, 20);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Calibration Date:";
            //
            //TextBoxCalibrationDate
            //
            this.TextBoxCalibrationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.TextBoxCalibrationDate.Location = new System.Drawing.Point(160, 308);
            this.TextBoxCalibrationDate.Name = "TextBoxCalibrationDate";
            this.TextBoxCalibrationDate.Size = new System.Drawing.Size(105, 26);
            this.TextBoxCalibrationDate.TabIndex = 5;
            //
            //Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label3.Location = new System.Drawing.Point(16, 385);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(68, 20);
            this.Label3.TabIndex = 6;
            this.Label3.Text = "FileText:";
            //
            //TextBoxPrintFile
            //
            this.TextBoxPrintFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.TextBoxPrintFile.Location = new System.Drawing.Point(16, 408);
            this.TextBoxPrintFile.Name = "TextBoxPrintFile";
            this.TextBoxPrintFile.Size = new System.Drawing.Size(245, 26);
            this.TextBoxPrintFile.TabIndex = 7;
            //
            //LabelPortNumber
            //
            this.LabelPortNumber.AutoSize = true;
            this.LabelPortNumber.Location = new System.Drawing.Point(182, 75);
            this.LabelPortNumber.Name = "LabelPortNumber";
            this.LabelPortNumber.Size = new System.Drawing.Size(19, 13);
            this.LabelPortNumber.TabIndex = 8;
            this.LabelPortNumber.Text = "    ";
            //
            //ButtonSaveAS
            //
            this.ButtonSaveAS.Location = new System.Drawing.Point(20, 12);
            this.ButtonSaveAS.Name = "ButtonSaveAS";
            this.ButtonSaveAS.Size = new System.Drawing.Size(87, 55);
            this.ButtonSaveAS.TabIndex = 9;
            this.ButtonSaveAS.Text = "Save As";
            this.ButtonSaveAS.UseVisualStyleBackColor = true;
            //
            //ButtonSave
            //
            this.ButtonSave.Location = new System.Drawing.Point(16, 204);
            this.ButtonSave.Name = "ButtonSave";
            this.ButtonSave.Size = new System.Drawing.Size(245, 55);
            this.ButtonSave.TabIndex = 10;
            this.ButtonSave.Text = "Save";
            this.ButtonSave.UseVisualStyleBackColor = true;
            this.ButtonSave.Visible = false;
            //
            //TextBoxFileName
            //
            this.TextBoxFileName.Location = new System.Drawing.Point(20, 93);
            this.TextBoxFileName.Name = "TextBoxFileName";
            this.TextBoxFileName.Size = new System.Drawing.Size(245, 20);
            this.TextBoxFileName.TabIndex = 11;
            //
            //RichTextBox1
            //
            this.RichTextBox1.Location = new System.Drawing.Point(113, 72);
            this.RichTextBox1.Multiline = false;
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.Size = new System.Drawing.Size(84, 20);
            this.RichTextBox1.TabIndex = 12;
            this.RichTextBox1.Text = "";
            this.RichTextBox1.Visible = false;
            //
            //Label4
            //
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label4.Location = new System.Drawing.Point(23, 70);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(84, 20);
            this.Label4.TabIndex = 13;
            this.Label4.Text = "File Name:";
            //
            //Label5
            //
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label5.Location = new System.Drawing.Point(23, 125);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(72, 20);
            this.Label5.TabIndex = 14;
            this.Label5.Text = "File *.svg";
            //
            //TextBoxAddedText
            //
            this.TextBoxAddedText.Location = new System.Drawing.Point(20, 148);
            this.TextBoxAddedText.Name = "TextBoxAddedText";
            this.TextBoxAddedText.Size = new System.Drawing.Size(206, 20);
            this.TextBoxAddedText.TabIndex = 15;
            //
            //ButtonSaveSvg
            //
            this.ButtonSaveSvg.Location = new System.Drawing.Point(230, 146);
            this.ButtonSaveSvg.Name = "ButtonSaveSvg";
            this.ButtonSaveSvg.Size = new System.Drawing.Size(46, 23);
            this.ButtonSaveSvg.TabIndex = 16;
            this.ButtonSaveSvg.Text = "Save";
            this.ButtonSaveSvg.UseVisualStyleBackColor = true;
            //
            //Label6
            //
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label6.Location = new System.Drawing.Point(16, 341);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(113, 20);
            this.Label6.TabIndex = 17;
            this.Label6.Text = "Serial Number:";
            //
            //TextBoxNewSerialNumber
            //
            this.TextBoxNewSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.TextBoxNewSerialNumber.Location = new System.Drawing.Point(160, 341);
            this.TextBoxNewSerialNumber.Name = "TextBoxNewSerialNumber";
            this.TextBoxNewSerialNumber.Size = new System.Drawing.Size(105, 26);
            this.TextBoxNewSerialNumber.TabIndex = 18;
            //
            //FormVelteVikSerialNumber
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 516);
            this.Controls.Add(this.TextBoxNewSerialNumber);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.ButtonSaveSvg);
            this.Controls.Add(this.TextBoxAddedText);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.RichTextBox1);
            this.Controls.Add(this.TextBoxFileName);
            this.Controls.Add(this.ButtonSave);
            this.Controls.Add(this.ButtonSaveAS);
            this.Controls.Add(this.LabelPortNumber);
            this.Controls.Add(this.TextBoxPrintFile);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.TextBoxCalibrationDate);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TextBoxSerialNumber);
            this.Controls.Add(this.ButtonRead);
            this.Controls.Add(this.Button1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "FormVelteVikSerialNumber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SerialNumber";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion 
	}
}
