/*
 * Fills the high calibration point of a factory calibration form from two combo boxes, and keeps
 * one shared form instance. A Default property creates the form lazily, the constructor adopts the
 * first instance built, and a FormClosed handler clears it so a fresh form is built the next time
 * it is needed. Five UpDate_RTD_ methods each hold a fixed table of six contiguous temperature
 * bands, one per ComboBoxGain entry, and ComboBoxSpann picks the lower ("Min") or upper ("Max")
 * edge of the chosen band. That temperature is written through two module helpers into
 * TextBoxTempHigh and TextBoxRTDHigh, and the gain and edge choices are stored as static indexes
 * in ModuleMicoPAQ.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace MineTra
{
	public partial class FormFacoryCalibrationMicroPAQ : Form
	{

		/// <summary>
		/// Shared instance, created on first read. When this getter constructs the form, the
		/// constructor already sees defaultInstance as null, so it stores itself and attaches the
		/// FormClosed handler; the assignment here then stores the same object again. After that
		/// form closes the field is null, and the next read builds a new form.
		/// </summary>
		public static FormFacoryCalibrationMicroPAQ Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new FormFacoryCalibrationMicroPAQ();
				}

				return defaultInstance;
			}
		}

		/// <summary>
		/// Static handler attached only to the adopted shared instance. Clearing the field means
		/// Default never hands back a form that has been closed. Instances that were not adopted
		/// never get this handler, so closing them leaves Default alone.
		/// </summary>
		private static void defaultInstance_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		public FormFacoryCalibrationMicroPAQ() : base()
		{
			// The designer controls exist from this point on, so by the time the instance can be
			// published through Default its combo boxes and text boxes are already built.
			InitializeComponent();
			// If a form is built directly with new before Default is ever read, that instance
			// becomes the shared one. Later instances leave Default untouched. An instance adopted
			// this way also gets the FormClosed handler, so Default is cleared when it
			// closes.
			if (defaultInstance == null)
			{
				defaultInstance = this;
				FormClosed += new System.Windows.Forms.FormClosedEventHandler(defaultInstance_FormClosed);
			}
		}

		/// <summary>
		/// Public and held per instance; it starts at Waiting for every new form, including one
		/// rebuilt by Default after a close.
		/// </summary>
		public WarmingUpStateDef WarmingUpStateMode = WarmingUpStateDef.Waiting;

		/// <summary>
		/// 201 slots, indexes 0 to 200, all zero at construction.
		/// </summary>
		private long[] DiffCurrent = new long[201];

		/// <summary>
		/// Public per-instance default of 30000 that other code can change before it is used.
		/// </summary>
		public int TimerCalibrationStop = 30000;


		/// <summary>
		/// Sets the high calibration point from the gain and span selections, using this method's
		/// band table. Gain "1" covers 380 to 850, "2" 87 to 379, "3" -58 to 86, "4" -129 to -59,
		/// "5" -164 to -130 and "6" -180 to -165. Each band's top is one below the previous band's
		/// bottom, so the six bands join without gaps or overlap. Example: gain "3" with span "Min"
		/// uses -58, writes both text boxes from it, and leaves SpannIndex 2 and GainIndex 3.
		/// </summary>
		void UpDate_RTD_18R52()
		{


			// Matching is on the exact, case-sensitive text. A gain text outside "1" to "6"
			// matches no case, so neither text box and neither index changes.
			switch (ComboBoxGain.Text) {
				case "1":
					switch (ComboBoxSpann.Text) {
						// "Min" maps to SpannIndex 2 and "Max" to 1, in every band of all five
						// methods; code that reads SpannIndex depends on that pairing.
						case "Min":
							// The same integer temperature feeds both text boxes. TextBoxTempHigh
							// gets it through CelsiusDegreeToKelvin. TextBoxRTDHigh gets it
							// through Rtd with a second argument of 100, formatted by "##0.00" to
							// at least one integer digit and exactly two decimals, then passed
							// through DecimalInStringToPoint.
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(380);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(380, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}

					// Set after the span switch whatever ComboBoxSpann holds. A span text other
					// than "Min" or "Max" therefore still updates GainIndex, while the text boxes
					// and SpannIndex keep their earlier values.
					ModuleMicoPAQ.GainIndex = 1;
					
					break;
				case "2":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(87);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(87, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(379);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(379, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 2;
					break;
				case "3":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-58);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-58, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(86);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(86, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 3;
					break;
				case "4":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-129);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-129, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-59);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-59, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 4;
					break;
				case "5":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-164);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-164, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-130);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-130, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 5;
					break;
				case "6":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-180);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-180, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-165);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-165, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 6;
					break;
			}

		}

		/// <summary>
		/// Same layout as UpDate_RTD_18R52 with a different band table: gain "1" 503 to 850, "2"
		/// 203 to 502, "3" 51 to 202, "4" -24 to 50, "5" -62 to -25 and "6" -80 to -63. The bands
		/// again join end to end, one degree apart. Example: gain "2" with span "Max" writes the
		/// values for 502, sets SpannIndex 1 and sets GainIndex 2.
		/// </summary>
		void UpDate_RTD_60R26()
		{

			switch (ComboBoxGain.Text) {
				case "1":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(503);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(503, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							// Gain "1" tops out at 850 here as in all five methods; the tables
							// differ in where each band starts.
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 1;
					break;
				case "2":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(203);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(203, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(502);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(502, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 2;
					break;
				// UpDate_RTD_60R26

				case "3":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(51);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(51, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(202);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(202, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 3;
					break;
				// UpDate_RTD_60R26

				case "4":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-24);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-24, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(50);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(50, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 4;
					break;
				// UpDate_RTD_60R26

				case "5":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-62);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-62, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-25);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-25, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 5;
					break;
				// UpDate_RTD_60R26

				case "6":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-80);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-80, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-63);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-63, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 6;
					break;
			}

		}

		/// <summary>
		/// Band table for this variant: gain "1" 563 to 850, "2" 258 to 562, "3" 104 to 257, "4" 27
		/// to 103, "5" -11 to 26 and "6" -30 to -12. As in the other tables, a larger gain number
		/// selects a lower band. Example: gain "5" with span "Min" writes the values for -11 and
		/// sets SpannIndex 2 and GainIndex 5.
		/// </summary>
		void UpDate_RTD_82R5()
		{
			// Both combo boxes are read afresh on each call, so they must hold the wanted
			// selections before this method runs.
			switch (ComboBoxGain.Text) {
				case "1":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(563);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(563, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 1;
					break;
				case "2":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(258);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(258, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(562);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(562, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 2;
					break;
				// UpDate_RTD_82R5

				case "3":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(104);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(104, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(257);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(257, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 3;
					break;
				// UpDate_RTD_82R5

				case "4":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(27);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(27, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(103);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(103, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 4;
					break;
				// UpDate_RTD_82R5

				case "5":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-11);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-11, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(26);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(26, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 5;
					break;
				// UpDate_RTD_82R5

				case "6":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-30);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-30, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-12);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-12, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 6;
					break;
			}

		}

		/// <summary>
		/// Band table: gain "1" 574 to 850, "2" 268 to 573, "3" 115 to 267, "4" 38 to 114, "5" -1
		/// to 37 and "6" -20 to -2. Example trace: gain "6" with span "Max" passes -2 to both
		/// helpers, writes the two text boxes, and stores SpannIndex 1 and GainIndex 6.
		/// </summary>
		void UpDate_RTD_84R3()
		{
			// Nothing here clears the text boxes first, so a selection that matches no case leaves
			// the values from the previous call on screen.
			switch (ComboBoxGain.Text) {
				case "1":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(574);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(574, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 1;
					break;
				case "2":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(268);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(268, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(573);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(573, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 2;
					break;
				// UpDate_RTD_84R3

				case "3":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(115);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(115, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(267);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(267, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 3;
					break;
				// UpDate_RTD_84R3

				case "4":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(38);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(38, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(114);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(114, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 4;
					break;
				// UpDate_RTD_84R3

				case "5":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-1);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-1, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(37);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(37, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 5;
					break;
				// UpDate_RTD_84R3

				case "6":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-20);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-20, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-2);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-2, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 6;
					break;
			}

		}

		/// <summary>
		/// Band table: gain "1" 592 to 850, "2" 285 to 591, "3" 130 to 284, "4" 53 to 129, "5" 14
		/// to 52 and "6" -5 to 13. Across the five methods the bottom of gain "6" rises from -180
		/// through -80, -30 and -20 to -5 here, while gain "1" ends at 850 in each. Example: gain
		/// "4" with span "Min" writes the values for 53 and stores SpannIndex 2 and GainIndex 4.
		/// </summary>
		void UpDate_RTD_91R2()
		{

			// The two indexes are static in ModuleMicoPAQ, so every instance of this form shares
			// them, not only the Default one, and the most recent call from any instance sets
			// their values.
			switch (ComboBoxGain.Text) {
				case "1":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(592);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(592, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 1;
					break;
				case "2":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(285);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(285, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(591);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(591, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 2;
					break;
				// UpDate_RTD_91R2

				case "3":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(130);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(130, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(284);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(284, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 3;
					break;
				// UpDate_RTD_91R2

				case "4":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(53);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(53, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(129);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(129, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 4;
					break;
				// UpDate_RTD_91R2

				case "5":
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(14);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(14, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(52);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(52, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 5;
					break;
				// UpDate_RTD_91R2

				case "6":
					// In this table only the Min edge of gain "6" is below zero; the bands for
					// gains "1" to "5" all start at 14 or higher.
					switch (ComboBoxSpann.Text) {
						case "Min":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(-5);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(-5, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 2;
							break;
						case "Max":
							TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(13);
							TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(13, 100), "##0.00"));
							ModuleMicoPAQ.SpannIndex = 1;
							break;
					}
					ModuleMicoPAQ.GainIndex = 6;
					break;
			}

		}
	}
}
