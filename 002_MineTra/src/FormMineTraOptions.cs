/*
 * Shows a small options dialog for the temperature unit and for whether the program list shows
 * every program or only a chosen set. On load it copies the unit and flag strings held in Module1
 * into the controls. From then on the two check boxes keep each other opposite and write
 * Module1.ShowAllProgram as they change. OK writes the unit and the show flags to the registry key
 * named by Module1.MyMineTraString and asks FormConfiSoft to refresh its tree view. Select opens
 * FormProgramList, whose choices reach the registry only through this form's OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace MineTra
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormMineTraOptions : System.Windows.Forms.Form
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
        internal ComboBox ComboBoxUnit;
        internal Button ButtonOK;
        internal Button Cancel;
        internal CheckBox CheckBoxShowAll;
        internal GroupBox GroupBoxProgramList;
        internal GroupBox GroupBoxUnit;
        internal Button ButtonSelect;
        internal CheckBox CheckBoxShowSelected;
    
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMineTraOptions));
            this.ComboBoxUnit = new System.Windows.Forms.ComboBox();
            this.ComboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxUnit_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.FormMineTraOptions_Load);
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            this.Cancel = new System.Windows.Forms.Button();
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.CheckBoxShowAll = new System.Windows.Forms.CheckBox();
            this.CheckBoxShowAll.CheckedChanged += new System.EventHandler(this.CheckBoxShowAll_CheckedChanged);
            this.GroupBoxProgramList = new System.Windows.Forms.GroupBox();
            this.ButtonSelect = new System.Windows.Forms.Button();
            this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
            this.CheckBoxShowSelected = new System.Windows.Forms.CheckBox();
            this.CheckBoxShowSelected.CheckedChanged += new System.EventHandler(this.CheckBoxShowSelected_CheckedChanged);
            this.GroupBoxUnit = new System.Windows.Forms.GroupBox();
            this.GroupBoxProgramList.SuspendLayout();
            this.GroupBoxUnit.SuspendLayout();
            this.SuspendLayout();
            //
            //ComboBoxUnit
            //
            this.ComboBoxUnit.FormattingEnabled = true;
            this.ComboBoxUnit.Items.AddRange(new object[] {
			"°C",
			"°F",
			"K"
		});
            this.ComboBoxUnit.Location = new System.Drawing.Point(6, 19);
            this.ComboBoxUnit.Name = "ComboBoxUnit";
            this.ComboBoxUnit.Size = new System.Drawing.Size(54, 21);
            this.ComboBoxUnit.TabIndex = 1;
            //
            //ButtonOK
            //
            this.ButtonOK.Location = new System.Drawing.Point(49, 145);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(83, 26);
            this.ButtonOK.TabIndex = 2;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            //
            //Cancel
            //
            this.Cancel.Location = new System.Drawing.Point(138, 145);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(83, 26);
            this.Cancel.TabIndex = 3;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            //
            //CheckBoxShowAll
            //
            this.CheckBoxShowAll.AutoSize = true;
            this.CheckBoxShowAll.Location = new System.Drawing.Point(6, 19);
            this.CheckBoxShowAll.Name = "CheckBoxShowAll";
            this.CheckBoxShowAll.Size = new System.Drawing.Size(66, 17);
            this.CheckBoxShowAll.TabIndex = 5;
            this.CheckBoxShowAll.Text = "Show all";
            this.CheckBoxShowAll.UseVisualStyleBackColor = true;
            //
            //GroupBoxProgramList
            //
            this.GroupBoxProgramList.Controls.Add(this.ButtonSelect);
            this.GroupBoxProgramList.Controls.Add(this.CheckBoxShowSelected);
            this.GroupBoxProgramList.Controls.Add(this.CheckBoxShowAll);
            this.GroupBoxProgramList.ForeColor = System.Drawing.Color.Black;
            this.GroupBoxProgramList.Location = new System.Drawing.Point(12, 69);
            this.GroupBoxProgramList.Name = "GroupBoxProgramList";
            this.GroupBoxProgramList.Size = new System.Drawing.Size(209, 70);
            this.GroupBoxProgramList.TabIndex = 6;
            this.GroupBoxProgramList.TabStop = false;
            this.GroupBoxProgramList.Text = "Program list";
            //
            //ButtonSelect
            //
            this.ButtonSelect.Location = new System.Drawing.Point(108, 36);
            this.ButtonSelect.Name = "ButtonSelect";
            this.ButtonSelect.Size = new System.Drawing.Size(83, 26);
            this.ButtonSelect.TabIndex = 7;
            this.ButtonSelect.Text = "Select...";
            this.ButtonSelect.UseVisualStyleBackColor = true;
            //
            //CheckBoxShowSelected
            //
            this.CheckBoxShowSelected.AutoSize = true;
            this.CheckBoxShowSelected.Location = new System.Drawing.Point(6, 42);
            this.CheckBoxShowSelected.Name = "CheckBoxShowSelected";
            this.CheckBoxShowSelected.Size = new System.Drawing.Size(96, 17);
            this.CheckBoxShowSelected.TabIndex = 6;
            this.CheckBoxShowSelected.Text = "Show selected";
            this.CheckBoxShowSelected.UseVisualStyleBackColor = true;
            //
            //GroupBoxUnit
            //
            this.GroupBoxUnit.Controls.Add(this.ComboBoxUnit);
            this.GroupBoxUnit.ForeColor = System.Drawing.Color.Black;
            this.GroupBoxUnit.Location = new System.Drawing.Point(12, 12);
            this.GroupBoxUnit.Name = "GroupBoxUnit";
            this.GroupBoxUnit.Size = new System.Drawing.Size(76, 51);
            this.GroupBoxUnit.TabIndex = 7;
            this.GroupBoxUnit.TabStop = false;
            this.GroupBoxUnit.Text = "Unit";
            //
            //FormMineTraOptions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(235, 181);
            this.Controls.Add(this.GroupBoxUnit);
            this.Controls.Add(this.GroupBoxProgramList);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FormMineTraOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.TopMost = true;
            this.GroupBoxProgramList.ResumeLayout(false);
            this.GroupBoxProgramList.PerformLayout();
            this.GroupBoxUnit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		/// <summary>
		/// Shared instance returned by Default. The constructor fills it with the first instance
		/// built, but only instances created through Default get the FormClosed handler that clears
		/// it.
		/// </summary>
		private static FormMineTraOptions defaultInstance;

        public FormMineTraOptions()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        /// <summary>
        /// Builds the form on first use and then reuses it. After a form made here closes, the
        /// handler sets the field to null, so the next access builds a fresh form.
        /// </summary>
        public static FormMineTraOptions Default 
        {
		    get 
            {
			    if (defaultInstance == null) 
                {
				    defaultInstance = new FormMineTraOptions();
				    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
			    }
			    return defaultInstance;
		    }
	    }
	
	    private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
	    {
		    defaultInstance = null;
	    }
    
        public void FormMineTraOptions_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            ComboBoxUnit.Text = Module1.myUnit;
            // Only the exact string "False" selects show-selected mode; any other value, null
            // included, counts as show all. Setting Checked here can raise the check box handlers,
            // which write Module1.ShowAllProgram back.
            if (Module1.ShowAllProgram == "False")
            {
                CheckBoxShowAll.Checked = false;
                CheckBoxShowSelected.Checked = true;
                ButtonSelect.Enabled = true;
            }
            else
            {
                CheckBoxShowAll.Checked = true;
                CheckBoxShowSelected.Checked = false;
                ButtonSelect.Enabled = false;
            }

        
        }
        public void ComboBoxUnit_SelectedIndexChanged(object sender, EventArgs e){}

        /// <summary>
        /// Saves under Module1.MyMineTraString. In show-all mode every tool flag is forced on
        /// before saving; otherwise the flags chosen in FormProgramList are saved as they are.
        /// </summary>
        public void ButtonOK_Click(object sender, EventArgs e)
        {
            Module1.myUnit = ComboBoxUnit.Text;
            Microsoft.Win32.Registry.SetValue(Module1.MyMineTraString, "myUnit", Module1.myUnit);
            Microsoft.Win32.Registry.SetValue(Module1.MyMineTraString, "ShowAllProgram", Module1.ShowAllProgram);
            if (Module1.ShowAllProgram == "True")
            {
                Module1.ShowMinIPAQSoft = "True";
                Module1.Show201Soft = "True";
                Module1.Show220Soft = bool.Parse("True");
                Microsoft.Win32.Registry.SetValue(Module1.MyMineTraString, "ShowMinIPAQSoft", Module1.ShowMinIPAQSoft);
                Microsoft.Win32.Registry.SetValue(Module1.MyMineTraString, "Show201Soft", Module1.Show201Soft);
                Microsoft.Win32.Registry.SetValue(Module1.MyMineTraString, "Show220Soft", Module1.Show220Soft);
            }
            else
            {
                Microsoft.Win32.Registry.SetValue(Module1.MyMineTraString, "ShowMinIPAQSoft", Module1.ShowMinIPAQSoft);
                Microsoft.Win32.Registry.SetValue(Module1.MyMineTraString, "Show201Soft", Module1.Show201Soft);
                Microsoft.Win32.Registry.SetValue(Module1.MyMineTraString, "Show220Soft", Module1.Show220Soft);
            }
            MineTra.FormConfiSoft.Default.UpdateTreeView(sender, e);
            this.Close();
        }

        /// <summary>
        /// Closes without writing to the registry. Changes that the check boxes already made to
        /// Module1.ShowAllProgram, and flags set in FormProgramList, stay in memory.
        /// </summary>
        public void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();        
        }

        /// <summary>
        /// Trace for checking Show all: this handler sets "True" and unchecks Show selected. That
        /// box's handler takes its else branch, sets "True" again and sets Show all to checked.
        /// Show all is already checked, so no further event fires and the calls stop.
        /// </summary>
        public void CheckBoxShowAll_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxShowAll.Checked)
            {
                Module1.ShowAllProgram = "True";
                CheckBoxShowSelected.Checked = false;
                ButtonSelect.Enabled = false;
            }
            else
            {
                Module1.ShowAllProgram = "False";
                this.CheckBoxShowSelected.Checked = true;
                this.ButtonSelect.Enabled = true;
            }
        
        }

        public void CheckBoxShowSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxShowSelected.Checked)
            {
                Module1.ShowAllProgram = "False";
                this.CheckBoxShowAll.Checked = false;
                this.ButtonSelect.Enabled = true;
            }
            else
            {
                Module1.ShowAllProgram = "True";
                this.CheckBoxShowAll.Checked = true;
                this.ButtonSelect.Enabled = false;
            }
        
        }

        public void ButtonSelect_Click(object sender, EventArgs e)
        {
            // Shown modeless, so this form stays usable while the list is open. The list only
            // updates Module1, and nothing is saved until OK here.
            FormProgramList.Default.Show();
        }
    }
}
