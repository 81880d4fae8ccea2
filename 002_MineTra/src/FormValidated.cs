/*
 * Base form for input dialogs that tracks which child controls currently fail validation and
 * publishes one pass/fail flag. Derived forms' Validating handlers call SetError or
 * SetErrorMessage to flag a control and ClearError to unflag it. ValidateChildren empties the
 * flagged list, runs those handlers for enabled children, then sets IsValidationOk from whether
 * any control was flagged, and IsValidationOkChanged fires only when that flag actually changes.
 * The form also listens to the shared application settings and calls the virtual
 * UpdateTemperatureValues when the temperature unit setting changes, detaching again on close.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MineTra
{
	[DesignerGenerated()]
	public class FormValidated : Form
	{
		private System.ComponentModel.Container components;

		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing) {
					// The timer comes from a field initializer, not from the designer container,
					// so it has to be disposed separately here.
					timerValidate.Dispose();
					if ((components != null)) {
						components.Dispose();
					}
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			SuspendLayout();
			//
			//FormValidated
			//
			AutoScaleDimensions = new SizeF(6f, 13f);
			FormClosing += FormValidated_FormClosing;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(292, 266);
			Name = "FormValidated";
			ResumeLayout(false);
		}

		private bool isValidationOkStatus;

		public event IsValidationOkChangedEventHandler IsValidationOkChanged;
		public delegate void IsValidationOkChangedEventHandler(bool isValidated);

		/// <summary>
		/// Controls flagged in the current validation pass; SetError and SetErrorMessage add each
		/// control at most once.
		/// </summary>
		protected List<Control> errorControls = new List<Control>();
		protected Timer timerValidate = new System.Windows.Forms.Timer();
		private ErrorProvider errorProvider = new ErrorProvider();

		public FormValidated()
		{
			InitializeComponent();

			errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

			timerValidate.Start();

			// Settings.Default is a long-lived shared object, so this subscription keeps a
			// reference to the form until FormClosing removes it.
			Properties.Settings.Default.PropertyChanged += SettingsChanged;
		}

		public void FormValidated_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Properties.Settings.Default.PropertyChanged -= SettingsChanged;
		}

		private void SettingsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "CurrentTemperatureUnit") {
				UpdateTemperatureValues();
			}
		}

		protected virtual void UpdateTemperatureValues()
		{
		}

		public bool IsValidationOk {
			get { return isValidationOkStatus; }
			set {
				// Subscribers are notified only on a real change; writing the same value again
				// raises nothing.
				if (value != isValidationOkStatus) {
					isValidationOkStatus = value;
					if ((IsValidationOkChanged != null)) {
						IsValidationOkChanged(value);
					}
				} else {
					isValidationOkStatus = value;
				}
			}
		}

		protected void SetError(Control control, string message)
		{
			errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
			errorProvider.SetError(control, message);
			// Unlike SetErrorMessage, this variant also tints the control and places the icon at
			// mid-left instead of top-left.
			control.BackColor = System.Drawing.Color.LightCoral;
			if (!(errorControls.Contains(control))) {
				errorControls.Add(control);
			}
		}

		protected void SetErrorMessage(Control control, string message)
		{
			errorProvider.SetIconAlignment(control, ErrorIconAlignment.TopLeft);
			errorProvider.SetError(control, message);
			if (!(errorControls.Contains(control))) {
				errorControls.Add(control);
			}
		}

		protected void ClearError(Control control)
		{
			errorProvider.SetError(control, "");
			// Color.Empty makes the control fall back to its default background, undoing the tint
			// set by SetError.
			control.BackColor = System.Drawing.Color.Empty;

			if (errorControls.Contains(control)) {
				errorControls.Remove(control);
			}
		}

		public void TimerValidate_Tick(object sender, EventArgs e)
		{
			ValidateChildren();
		}

		public override bool ValidateChildren()
		{
			// Emptied first so that only controls flagged during this pass decide the result.
			errorControls.Clear();
			base.ValidateChildren(ValidationConstraints.Enabled);

			IsValidationOk = (errorControls.Count == 0);
			return IsValidationOk;
		}

		public virtual void ApplyDynamicResources()
		{
		}
	}
}
