using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
	public partial class Form220Soft : Form
	{

		public void TextBoxLowerRangeValueOutput_TextChanged(object sender, EventArgs e)
		{
			if (RadioButtonResistance.Checked)
			{
				var ResistanceMin = double.Parse(Conversion.Str(Conversion.Val(TextBoxC220LowerRangeOutputValue.Text))) + 10.0;
				LabelMinMaxUpperRangeValueOutput.Text = "Min: " + ResistanceMin.ToString() + " - Max: 4000";
			}
			if (RadioButtonVoltage.Checked)
			{
				var VoltageMin = double.Parse(Conversion.Str(Conversion.Val(TextBoxC220LowerRangeOutputValue.Text))) + 2.0;
				LabelMinMaxUpperRangeValueOutput.Text = "Min: " + VoltageMin.ToString() + " - Max: 1000";
			}
			TextBoxNo1_2.Text = TextBoxC220LowerRangeOutputValue.Text;
		}

		public void ComboBoxUnit2_SelectedIndexChanged(object sender, EventArgs e)
		{
			var s0 = ComboBoxUnit2.Text;
			switch (s0) {
				case "°C":
					LabelLrV.Text = "Lower range value (°C)";
					LabelUrV.Text = "Upper range value (°C)";
					break;
				case "°F":
					LabelLrV.Text = "Lower range value (°F)";
					LabelUrV.Text = "Upper range value (°F)";
					break;
				case "K":
					LabelLrV.Text = "Lower range value (K)";
					LabelUrV.Text = "Upper range value (K)";
					break;
				case "mm":
					LabelLrV.Text = "Lower range value (mm)";
					LabelUrV.Text = "Upper range value (mm)";
					break;
				case "cm":
					LabelLrV.Text = "Lower range value (cm)";
					LabelUrV.Text = "Upper range value (cm)";
					break;
				case "m":
					LabelLrV.Text = "Lower range value (m)";
					LabelUrV.Text = "Upper range value (m)";
					break;
				case "m3":
					LabelLrV.Text = "Lower range value (m3)";
					LabelUrV.Text = "Upper range value (m3)";
					break;
				case "gallon":
					LabelLrV.Text = "Lower range value (gallon)";
					LabelUrV.Text = "Upper range value (gallon)";
					break;
				case "m/s":
					LabelLrV.Text = "Lower range value (m/s)";
					LabelUrV.Text = "Upper range value (m/s)";
					break;
				case "%":
					LabelLrV.Text = "Lower range value (%)";
					LabelUrV.Text = "Upper range value (%)";
					break;
				case "Ohm":
					LabelLrV.Text = "Lower range value (ohm)";
					LabelUrV.Text = "Upper range value (ohm)";
					break;
			}
		}

		public void ComboBoxSensorShort_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Operators.CompareString(ComboBoxSensorShort.Text, "Other", false) == 0)
			{
				LabelSensorShort.ForeColor = Color.Black;
				TextBoxSensorShort.Enabled = true;
			}
			else
			{
				LabelSensorShort.ForeColor = Color.DimGray;
				TextBoxSensorShort.Enabled = false;
			}
		}

		#region Labeling temperature/temperature or temperature/mA

		public void RadioButtonSensorErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			GroupBoxMaxValueCh1.Text = "Max Value " + ComboBoxUnit.Text;
			GroupBoxMinValueCh1.Text = "Min Value " + ComboBoxUnit.Text;
			GroupBoxMaxValueCh2.Text = "Max Value " + ComboBoxUnit.Text;
			GroupBoxMinValueCh2.Text = "Min Value " + ComboBoxUnit.Text;
			LabelCh1mR.Text = "Reference Temperature";
			LabelCh1mM.Text = "Measured Temperature";
			LabelCh1MiR.Text = "Reference Temperature";
			LabelCh1MiM.Text = "Measured Temperature";
			LabelCh2MR.Text = "Reference Temperature";
			LabelCh2MM.Text = "Measured Temperature";
			LabelCh2MiR.Text = "Reference Temperature";
			LabelCh2MiM.Text = "Measured Temperature";

			TextBoxCh1MinR.Text = simErrorCh1MinReference;
			TextBoxCh1MaxR.Text = simErrorCh1MaxReference;
			TextBoxCh1MaxM.Text = simErrorCh1MaxMeasured;
			TextBoxCh1MinM.Text = simErrorCh1MinMeasured;
			TextBoxCh2MinR.Text = simErrorCh2MinReference;
			TextBoxCh2MaxR.Text = simErrorCh2MaxReference;
			TextBoxCh2MaxM.Text = simErrorCh2MaxMeasured;
			TextBoxCh2MinM.Text = simErrorCh2MinMeasured;
		}

		public void RadioButtonSystemErrorCorrection_CheckedChanged(object sender, EventArgs e)
		{
			GroupBoxMaxValueCh1.Text = "Max Value " + ComboBoxUnit.Text;
			GroupBoxMinValueCh1.Text = "Min Value " + ComboBoxUnit.Text;
			GroupBoxMaxValueCh2.Text = "Max Value " + ComboBoxUnit.Text;
			GroupBoxMinValueCh2.Text = "Min Value " + ComboBoxUnit.Text;
			LabelCh1mR.Text = "Reference Temperature";
			LabelCh1mM.Text = "Measured Output (mA)";
			LabelCh1MiR.Text = "Reference Temperature";
			LabelCh1MiM.Text = "Measured Output (mA)";
			LabelCh2MR.Text = "Reference Temperature";
			LabelCh2MM.Text = "Measured Output (mA)";
			LabelCh2MiR.Text = "Reference Temperature";
			LabelCh2MiM.Text = "Measured Output (mA)";

			TextBoxCh1MinR.Text = simErrorCh1MinReference;
			TextBoxCh1MaxR.Text = simErrorCh1MaxReference;
			TextBoxCh1MinM.Text = simErrorCh1MinMeasure_ma;
			TextBoxCh1MaxM.Text = simErrorCh1MaxMeasure_ma;
			TextBoxCh2MinR.Text = simErrorCh2MinReference;
			TextBoxCh2MaxR.Text = simErrorCh2MaxReference;
			TextBoxCh2MinM.Text = simErrorCh2MinMeasure_ma;
			TextBoxCh2MaxM.Text = simErrorCh2MaxMeasure_ma;
		}
		#endregion

		public void ButtonOpenC220File_Click(object sender, EventArgs e)
		{
			FormOpenFile.Default.ReadyReadFile = false;
			FormOpenFile.Default.RichTextBoxOpenFile.Clear();
			FormOpenFile.Default.OpenFileType = "220Soft Configuration files (*.i220)|*.i220";
			FormOpenFile.Default.ButtonOpenFile_Click(sender, e);
		}

		public void ButtonSaveC220File_Click(object sender, EventArgs e)
		{
			string TimeStamp;
			FormSaveFile.Default.RichTextBoxSave.Clear();
			FormSaveFile.Default.SaveFileName = "C220.i220";
			FormSaveFile.Default.SaveFileType = "220Soft Configuration files (*.i220)|*.i220";
			// TimeStamp
			TimeStamp = Strings.Format(DateAndTime.Now, "yyy-MM-dd");
			// Write data to Save File Dialog
			FormSaveFile.Default.RichTextBoxSave.AppendText("220 configuration file\t" + TimeStamp + "\n");
			FormSaveFile.Default.RichTextBoxSave.AppendText("FileType\ti220\n");
			FormSaveFile.Default.RichTextBoxSave.AppendText("Pt100Type\t" + ComboBoxType.Text + "\n");
			FormSaveFile.Default.RichTextBoxSave.AppendText("SensorConnection\t" + ComboBoxSensorConnection.Text + "\n");

			FormSaveFile.Default.ButtonSave_Click(sender, e);
		}

		public void ButtonCancelDatapair_Click(object sender, EventArgs e)
		{
			Module220UpdateFormVariables.Clear_EditPanelParameters();
			PanelEnterDatapair.Visible = false;
			PanelInputConfiguration.Visible = true;
		}

		public void ButtonOkDataPair_Click(object sender, EventArgs e)
		{
			UpdateNoDataPairsMemory();
			PanelEnterDatapair.Visible = false;
			PanelInputConfiguration.Visible = true;
		}

		public void TextBoxNoOfDatapair_LostFocus(object sender, EventArgs e)
		{
			;
		}


		public void Button1_Click(object sender, EventArgs e)
		{
			FormPrintDialog.Default.Show();
			FormPrintDialog.Default.TextBoxPrintReady.Text = "False";
		}

		public void ButtonApplyNoOfChannel_Click(object sender, EventArgs e)
		{
			int NoOfClusterCh = 0;
			NoOfClusterCh = (int)Conversion.Val(TextBoxNoOfDatapair.Text);

			if (NoOfClusterCh < 51 & NoOfClusterCh > 1)
			{
				UpdateNoDataPairsTextBox();
			}
			else
			{
				MessageBox.Show(WRONG_NUMBER_OF_DATAPAIR);
				TextBoxNoOfDatapair.Text = "50";
			}

		}
	}
}
