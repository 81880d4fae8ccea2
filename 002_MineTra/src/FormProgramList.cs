/*
 * Shows a small dialog with check boxes for two of the program-list flags held in Module1. On load
 * each box is checked unless its flag is exactly "False". OK writes "True" or "False" back to
 * Module1 and closes. Nothing is written to the registry here: FormMineTraOptions saves these
 * flags when its own OK is pressed, and closing without OK leaves Module1 unchanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace MineTra
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormProgramList : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.Container components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        internal Button ButtonOK;
        internal CheckBox CheckBoxShowMinIPAQSoft;
        internal CheckBox CheckBoxShow201Soft;
    
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormProgramList));
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            this.Load += new System.EventHandler(this.FormProgramList_Load);
            this.CheckBoxShowMinIPAQSoft = new System.Windows.Forms.CheckBox();
            this.CheckBoxShow201Soft = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            //ButtonOK
            //
            this.ButtonOK.Location = new System.Drawing.Point(78, 74);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(83, 26);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            //
            //CheckBoxShowMinIPAQSoft
            //
            this.CheckBoxShowMinIPAQSoft.AutoSize = true;
            this.CheckBoxShowMinIPAQSoft.Location = new System.Drawing.Point(12, 12);
            this.CheckBoxShowMinIPAQSoft.Name = "CheckBoxShowMinIPAQSoft";
            this.CheckBoxShowMinIPAQSoft.Size = new System.Drawing.Size(90, 17);
            this.CheckBoxShowMinIPAQSoft.TabIndex = 5;
            this.CheckBoxShowMinIPAQSoft.Text = "MinIPAQ Soft";
            this.CheckBoxShowMinIPAQSoft.UseVisualStyleBackColor = true;
            //
            //CheckBoxShow201Soft
            //
            this.CheckBoxShow201Soft.AutoSize = true;
            this.CheckBoxShow201Soft.Location = new System.Drawing.Point(12, 35);
            this.CheckBoxShow201Soft.Name = "CheckBoxShow201Soft";
            this.CheckBoxShow201Soft.Size = new System.Drawing.Size(66, 17);
            this.CheckBoxShow201Soft.TabIndex = 6;
            this.CheckBoxShow201Soft.Text = "201 Soft";
            this.CheckBoxShow201Soft.UseVisualStyleBackColor = true;
            //
            //FormProgramList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(173, 112);
            this.Controls.Add(this.CheckBoxShow201Soft);
            this.Controls.Add(this.CheckBoxShowMinIPAQSoft);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FormProgramList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Program list";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		/// <summary>
		/// Shared instance for Default; the constructor stores the first instance built when none
		/// is set.
		/// </summary>
		private static FormProgramList defaultInstance;
		
		public FormProgramList()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        /// <summary>
        /// Same lazily created shared instance as FormMineTraOptions.Default, cleared when the form
        /// closes.
        /// </summary>
        public static FormProgramList Default 
        {
		    get 
            {
			    if (defaultInstance == null) 
                {
				    defaultInstance = new FormProgramList();
				    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
			    }
			    return defaultInstance;
		    }
	    }
	
	    private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
	    {
		    defaultInstance = null;
	    }
    
        public void FormProgramList_Load(object sender, EventArgs e)
        {       
            // Any value other than "False", null included, checks the box. Because OK only writes
            // "True" or "False", a flag that was neither becomes "True" once the dialog is
            // confirmed with that box untouched.
            if (Module1.ShowMinIPAQSoft == "False")
            {
                CheckBoxShowMinIPAQSoft.Checked = false;
            }
            else
            {
                CheckBoxShowMinIPAQSoft.Checked = true;
            }

            if (Module1.Show201Soft == "False")
            {
                CheckBoxShow201Soft.Checked = false;
            }
            else
            {
                CheckBoxShow201Soft.Checked = true;
            }

        }

        /// <summary>
        /// Both flags are written before Close, so they are always updated together. Show220Soft
        /// has no box on this form and is left as it is.
        /// </summary>
        public void ButtonOK_Click(object sender, EventArgs e)
        {
            
            if (CheckBoxShowMinIPAQSoft.Checked)
            {
                Module1.ShowMinIPAQSoft = "True";
            }
            else
            {
                Module1.ShowMinIPAQSoft = "False";
            }

            if (CheckBoxShow201Soft.Checked)
            {
                Module1.Show201Soft = "True";
            }
            else
            {
                Module1.Show201Soft = "False";
            }
            this.Close();
        
        }

	
    }
}
