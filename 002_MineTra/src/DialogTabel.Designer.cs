using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [DesignerGenerated()]
    public partial class DialogTabel : Form
    {
        // Form overrides dispose to clean up the component list.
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.labelSensor = new System.Windows.Forms.Label();
            this.DataGridViewCustomTab = new System.Windows.Forms.DataGridView();
            this.ButtonInsertRow = new System.Windows.Forms.Button();
            this.ButtonRemoveRow = new System.Windows.Forms.Button();
            this.ButtonPaste = new System.Windows.Forms.Button();
            this.buttonClearTabel = new System.Windows.Forms.Button();
            this.checkBoxEngineering = new System.Windows.Forms.CheckBox();
            this.ComboOtherUnit = new System.Windows.Forms.ComboBox();
            this.buttonSaveTabel = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewCustomTab).BeginInit();
            this.SuspendLayout();
            //
            // labelSensor
            //
            this.labelSensor.AutoSize = true;
            this.labelSensor.Location = new Point(12, 12);
            this.labelSensor.Name = "labelSensor";
            this.labelSensor.Size = new Size(0, 13);
            this.labelSensor.TabIndex = 0;
            //
            // DataGridViewCustomTab
            //
            this.DataGridViewCustomTab.AllowUserToAddRows = true;
            this.DataGridViewCustomTab.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewCustomTab.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewCustomTab.Location = new Point(12, 36);
            this.DataGridViewCustomTab.Name = "DataGridViewCustomTab";
            this.DataGridViewCustomTab.RowHeadersWidth = 50;
            this.DataGridViewCustomTab.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewCustomTab.Size = new Size(380, 360);
            this.DataGridViewCustomTab.TabIndex = 1;
            this.DataGridViewCustomTab.RowsAdded += new DataGridViewRowsAddedEventHandler(this.DataGridViewCustomTab_RowsAdded);
            this.DataGridViewCustomTab.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.DataGridViewCustomTab_RowsRemoved);
            this.DataGridViewCustomTab.KeyDown += new KeyEventHandler(this.DataGridViewCustomTab_KeyDown);
            this.DataGridViewCustomTab.DataError += new DataGridViewDataErrorEventHandler(this.DataGridViewCustomTab_DataError);
            //
            // ButtonInsertRow
            //
            this.ButtonInsertRow.Location = new Point(404, 36);
            this.ButtonInsertRow.Name = "ButtonInsertRow";
            this.ButtonInsertRow.Size = new Size(100, 23);
            this.ButtonInsertRow.TabIndex = 2;
            this.ButtonInsertRow.Text = "Insert row";
            this.ButtonInsertRow.UseVisualStyleBackColor = true;
            this.ButtonInsertRow.Click += new System.EventHandler(this.ButtonInsertRow_Click);
            //
            // ButtonRemoveRow
            //
            this.ButtonRemoveRow.Location = new Point(404, 65);
            this.ButtonRemoveRow.Name = "ButtonRemoveRow";
            this.ButtonRemoveRow.Size = new Size(100, 23);
            this.ButtonRemoveRow.TabIndex = 3;
            this.ButtonRemoveRow.Text = "Remove rows";
            this.ButtonRemoveRow.UseVisualStyleBackColor = true;
            this.ButtonRemoveRow.Click += new System.EventHandler(this.ButtonRemoveRow_Click);
            //
            // ButtonPaste
            //
            this.ButtonPaste.Location = new Point(404, 94);
            this.ButtonPaste.Name = "ButtonPaste";
            this.ButtonPaste.Size = new Size(100, 23);
            this.ButtonPaste.TabIndex = 4;
            this.ButtonPaste.Text = "Paste";
            this.ButtonPaste.UseVisualStyleBackColor = true;
            this.ButtonPaste.Click += new System.EventHandler(this.ButtonPaste_Click);
            //
            // buttonClearTabel
            //
            this.buttonClearTabel.Location = new Point(404, 123);
            this.buttonClearTabel.Name = "buttonClearTabel";
            this.buttonClearTabel.Size = new Size(100, 23);
            this.buttonClearTabel.TabIndex = 5;
            this.buttonClearTabel.Text = "Clear";
            this.buttonClearTabel.UseVisualStyleBackColor = true;
            this.buttonClearTabel.Click += new System.EventHandler(this.buttonClearTabel_Click);
            //
            // checkBoxEngineering
            //
            this.checkBoxEngineering.AutoSize = true;
            this.checkBoxEngineering.Location = new Point(12, 408);
            this.checkBoxEngineering.Name = "checkBoxEngineering";
            this.checkBoxEngineering.Size = new Size(110, 17);
            this.checkBoxEngineering.TabIndex = 6;
            this.checkBoxEngineering.Text = "Engineering unit";
            this.checkBoxEngineering.UseVisualStyleBackColor = true;
            this.checkBoxEngineering.CheckedChanged += new System.EventHandler(this.checkBoxEngineering_CheckedChanged);
            //
            // ComboOtherUnit
            //
            this.ComboOtherUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboOtherUnit.Enabled = false;
            this.ComboOtherUnit.FormattingEnabled = true;
            this.ComboOtherUnit.Location = new Point(140, 406);
            this.ComboOtherUnit.Name = "ComboOtherUnit";
            this.ComboOtherUnit.Size = new Size(150, 21);
            this.ComboOtherUnit.TabIndex = 7;
            this.ComboOtherUnit.SelectedIndexChanged += new System.EventHandler(this.ComboOtherUnit_SelectedIndexChanged);
            //
            // buttonSaveTabel
            //
            this.buttonSaveTabel.Location = new Point(323, 440);
            this.buttonSaveTabel.Name = "buttonSaveTabel";
            this.buttonSaveTabel.Size = new Size(85, 23);
            this.buttonSaveTabel.TabIndex = 8;
            this.buttonSaveTabel.Text = "OK";
            this.buttonSaveTabel.UseVisualStyleBackColor = true;
            this.buttonSaveTabel.Click += new System.EventHandler(this.buttonSaveTabel_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(419, 440);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(85, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            //
            // DialogTabel
            //
            this.AcceptButton = this.buttonSaveTabel;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(516, 475);
            this.Controls.Add(this.labelSensor);
            this.Controls.Add(this.DataGridViewCustomTab);
            this.Controls.Add(this.ButtonInsertRow);
            this.Controls.Add(this.ButtonRemoveRow);
            this.Controls.Add(this.ButtonPaste);
            this.Controls.Add(this.buttonClearTabel);
            this.Controls.Add(this.checkBoxEngineering);
            this.Controls.Add(this.ComboOtherUnit);
            this.Controls.Add(this.buttonSaveTabel);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogTabel";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewCustomTab).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal Label labelSensor;
        internal DataGridView DataGridViewCustomTab;
        internal Button ButtonInsertRow;
        internal Button ButtonRemoveRow;
        internal Button ButtonPaste;
        internal Button buttonClearTabel;
        internal CheckBox checkBoxEngineering;
        internal ComboBox ComboOtherUnit;
        internal Button buttonSaveTabel;
        internal Button buttonCancel;
    }
}
