using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormStartTips : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("Panel1")]
        private System.Windows.Forms.Panel _Panel1;

        [AccessedThroughProperty("CheckBoxShow")]
        private System.Windows.Forms.CheckBox _CheckBoxShow;

        [AccessedThroughProperty("PictureBox1")]
        private System.Windows.Forms.PictureBox _PictureBox1;

        private static System.Collections.ArrayList __ENCList = new System.Collections.ArrayList();

        [System.Diagnostics.DebuggerNonUserCode()]
        public FormStartTips()
        {
            Load += FormStartTips_Load;
            FormClosing += Close_FormClosing;

            lock (__ENCList)
                __ENCList.Add(new System.WeakReference(this));

            // This call is required by the designer.
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStartTips));
            Panel1 = new System.Windows.Forms.Panel();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            CheckBoxShow = new System.Windows.Forms.CheckBox();
            Panel1.SuspendLayout();
            System.ComponentModel.ISupportInitialize pbinit = (System.ComponentModel.ISupportInitialize)PictureBox1;
            pbinit.BeginInit();
            SuspendLayout();
            // 
            // Panel1
            // 
            Panel1.BackColor = System.Drawing.Color.White;
            Panel1.Controls.Add(PictureBox1);
            Panel1.Controls.Add(CheckBoxShow);
            resources.ApplyResources(Panel1, "Panel1");
            Panel1.Name = "Panel1";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.StartTips_en;
            resources.ApplyResources(PictureBox1, "PictureBox1");
            PictureBox1.Name = "PictureBox1";
            PictureBox1.TabStop = false;
            // 
            // CheckBoxShow
            // 
            resources.ApplyResources(CheckBoxShow, "CheckBoxShow");
            CheckBoxShow.Checked = true;
            CheckBoxShow.CheckState = System.Windows.Forms.CheckState.Checked;
            CheckBoxShow.Name = "CheckBoxShow";
            CheckBoxShow.UseVisualStyleBackColor = true;
            // 
            // FormStartTips
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(Panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "FormStartTips";
            ShowIcon = false;
            ShowInTaskbar = false;
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            pbinit.EndInit();
            ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.Panel Panel1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Panel1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox CheckBoxShow
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _CheckBoxShow;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CheckBoxShow = value;
            }
        }

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private void Close_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!CheckBoxShow.Checked)
            {
                My.MySettingsProperty.Settings.ShowTip = Conversions.ToString(false);
                My.MySettingsProperty.Settings.Save();
            }
            // Unset dontshow
            else
            {
                My.MySettingsProperty.Settings.ShowTip = Conversions.ToString(true);
                My.MySettingsProperty.Settings.Save();
            }
        }

        private void FormStartTips_Load(object sender, System.EventArgs e)
        {
            if (Operators.CompareString(My.MySettingsProperty.Settings.Language, "sv", false) == 0)
                PictureBox1.Image = My.Resources.Resources.StartTips_sv;
            else if (Operators.CompareString(My.MySettingsProperty.Settings.Language, "fr", false) == 0)
                PictureBox1.Image = My.Resources.Resources.StartTips_fr;
            else if (Operators.CompareString(My.MySettingsProperty.Settings.Language, "it", false) == 0)
                PictureBox1.Image = My.Resources.Resources.StartTips_it;
            else if (Operators.CompareString(My.MySettingsProperty.Settings.Language, "de", false) == 0)
                PictureBox1.Image = My.Resources.Resources.StartTips_de;
            else
                PictureBox1.Image = My.Resources.Resources.StartTips_en;
        }
    }
}
