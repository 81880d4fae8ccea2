namespace MineTra.My.Resources {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal sealed class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MineTra.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap _2xRTD_3W {
            get {
                object obj = ResourceManager.GetObject("_2xRTD_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap _2xTC {
            get {
                object obj = ResourceManager.GetObject("_2xTC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AllFiles {
            get {
                return ResourceManager.GetString("AllFiles", resourceCulture);
            }
        }
        
        internal static string AllowedOutputResistance {
            get {
                return ResourceManager.GetString("AllowedOutputResistance", resourceCulture);
            }
        }
        
        internal static string AllowedOutputVoltage {
            get {
                return ResourceManager.GetString("AllowedOutputVoltage", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap ARROW7A {
            get {
                object obj = ResourceManager.GetObject("ARROW7A", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ARROW7D {
            get {
                object obj = ResourceManager.GetObject("ARROW7D", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Average {
            get {
                return ResourceManager.GetString("Average", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_2xRTD_2W {
            get {
                object obj = ResourceManager.GetObject("C520_2xRTD_2W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_2xRTD_3W {
            get {
                object obj = ResourceManager.GetObject("C520_2xRTD_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_2xTC {
            get {
                object obj = ResourceManager.GetObject("C520_2xTC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_2xV {
            get {
                object obj = ResourceManager.GetObject("C520_2xV", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_Output {
            get {
                object obj = ResourceManager.GetObject("C520_Output", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_POT {
            get {
                object obj = ResourceManager.GetObject("C520_POT", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_R_2W {
            get {
                object obj = ResourceManager.GetObject("C520_R_2W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_R_3W {
            get {
                object obj = ResourceManager.GetObject("C520_R_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_R_4W {
            get {
                object obj = ResourceManager.GetObject("C520_R_4W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_RTD_2W {
            get {
                object obj = ResourceManager.GetObject("C520_RTD_2W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_RTD_3W {
            get {
                object obj = ResourceManager.GetObject("C520_RTD_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_RTD_4W {
            get {
                object obj = ResourceManager.GetObject("C520_RTD_4W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_TC {
            get {
                object obj = ResourceManager.GetObject("C520_TC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_TC_3W_RTD {
            get {
                object obj = ResourceManager.GetObject("C520_TC_3W_RTD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap C520_V {
            get {
                object obj = ResourceManager.GetObject("C520_V", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CalibrationNumber {
            get {
                return ResourceManager.GetString("CalibrationNumber", resourceCulture);
            }
        }
        
        internal static string CalibrationProtocol {
            get {
                return ResourceManager.GetString("CalibrationProtocol", resourceCulture);
            }
        }
        
        internal static string CannotReadFile {
            get {
                return ResourceManager.GetString("CannotReadFile", resourceCulture);
            }
        }
        
        internal static string Ch1MinusCh2 {
            get {
                return ResourceManager.GetString("Ch1MinusCh2", resourceCulture);
            }
        }
        
        internal static string Ch2MinusCh1 {
            get {
                return ResourceManager.GetString("Ch2MinusCh1", resourceCulture);
            }
        }
        
        internal static string Channel1 {
            get {
                return ResourceManager.GetString("Channel1", resourceCulture);
            }
        }
        
        internal static string Channel2 {
            get {
                return ResourceManager.GetString("Channel2", resourceCulture);
            }
        }
        
        internal static string ColdJunctionTemperature {
            get {
                return ResourceManager.GetString("ColdJunctionTemperature", resourceCulture);
            }
        }
        
        internal static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        internal static string ConfigurationFiles {
            get {
                return ResourceManager.GetString("ConfigurationFiles", resourceCulture);
            }
        }
        
        internal static string ConnectICONDevice {
            get {
                return ResourceManager.GetString("ConnectICONDevice", resourceCulture);
            }
        }
        
        internal static string Connecting {
            get {
                return ResourceManager.GetString("Connecting", resourceCulture);
            }
        }
        
        internal static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }
        
        internal static string CPU {
            get {
                return ResourceManager.GetString("CPU", resourceCulture);
            }
        }
        
        internal static string CustomSensor {
            get {
                return ResourceManager.GetString("CustomSensor", resourceCulture);
            }
        }
        
        internal static string DateString {
            get {
                return ResourceManager.GetString("DateString", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string DeviceInformation {
            get {
                return ResourceManager.GetString("DeviceInformation", resourceCulture);
            }
        }
        
        internal static string DeviceSettingsReplaced {
            get {
                return ResourceManager.GetString("DeviceSettingsReplaced", resourceCulture);
            }
        }
        
        internal static string Diff {
            get {
                return ResourceManager.GetString("Diff", resourceCulture);
            }
        }
        
        internal static string DownScale {
            get {
                return ResourceManager.GetString("DownScale", resourceCulture);
            }
        }
        
        internal static string DoYouWantToContinue {
            get {
                return ResourceManager.GetString("DoYouWantToContinue", resourceCulture);
            }
        }
        
        internal static string DoYouWantToRead {
            get {
                return ResourceManager.GetString("DoYouWantToRead", resourceCulture);
            }
        }
        
        internal static string ErrorCommunication {
            get {
                return ResourceManager.GetString("ErrorCommunication", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap errorCorrection {
            get {
                object obj = ResourceManager.GetObject("errorCorrection", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ErrorIinCommunicationString {
            get {
                return ResourceManager.GetString("ErrorIinCommunicationString", resourceCulture);
            }
        }

        internal static string ErrorInChecksum {
            get {
                return ResourceManager.GetString("ErrorInChecksum", resourceCulture);
            }
        }

        internal static string ErrorNotConfigurationFile {
            get {
                return ResourceManager.GetString("ErrorNotConfigurationFile", resourceCulture);
            }
        }

        internal static string ErrorTypeIsNotDefined {
            get {
                return ResourceManager.GetString("ErrorTypeIsNotDefined", resourceCulture);
            }
        }

        internal static string FactoryCalibrationDate {
            get {
                return ResourceManager.GetString("FactoryCalibrationDate", resourceCulture);
            }
        }

        internal static string FileFilter {
            get {
                return ResourceManager.GetString("FileFilter", resourceCulture);
            }
        }

        internal static string Found201 {
            get {
                return ResourceManager.GetString("Found201", resourceCulture);
            }
        }

        internal static string Found201OEM {
            get {
                return ResourceManager.GetString("Found201OEM", resourceCulture);
            }
        }

        internal static string Found220 {
            get {
                return ResourceManager.GetString("Found220", resourceCulture);
            }
        }

        internal static string Found520 {
            get {
                return ResourceManager.GetString("Found520", resourceCulture);
            }
        }

        internal static string FoundIPAQ {
            get {
                return ResourceManager.GetString("FoundIPAQ", resourceCulture);
            }
        }

        internal static string FoundMinIPAQ {
            get {
                return ResourceManager.GetString("FoundMinIPAQ", resourceCulture);
            }
        }

        internal static string FoundProfIPAQ {
            get {
                return ResourceManager.GetString("FoundProfIPAQ", resourceCulture);
            }
        }

        internal static string FoundTT51 {
            get {
                return ResourceManager.GetString("FoundTT51", resourceCulture);
            }
        }

        internal static string FourWire {
            get {
                return ResourceManager.GetString("FourWire", resourceCulture);
            }
        }

        internal static string FunctionText {
            get {
                return ResourceManager.GetString("FunctionText", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Id {
            get {
                return ResourceManager.GetString("Id", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Icon SymezaIkon {
            get {
                object obj = ResourceManager.GetObject("SymezaIkon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }
        
        internal static string InputConfiguration {
            get {
                return ResourceManager.GetString("InputConfiguration", resourceCulture);
            }
        }
        
        internal static string InString {
            get {
                return ResourceManager.GetString("InString", resourceCulture);
            }
        }
        
        internal static string InvalidConfiguration {
            get {
                return ResourceManager.GetString("InvalidConfiguration", resourceCulture);
            }
        }
        
        internal static string InvalidSensorNumber {
            get {
                return ResourceManager.GetString("InvalidSensorNumber", resourceCulture);
            }
        }
        
        internal static string InvalidValue {
            get {
                return ResourceManager.GetString("InvalidValue", resourceCulture);
            }
        }
        
        internal static string IPMVersion {
            get {
                return ResourceManager.GetString("IPMVersion", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap peltador {
            get {
                object obj = ResourceManager.GetObject("peltador", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon Peltador_Evominitra {
            get {
                object obj = ResourceManager.GetObject("Peltador_Evominitra", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon peltador_icon {
            get {
                object obj = ResourceManager.GetObject("peltador_icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static string PeltadorFileFilter {
            get {
                return ResourceManager.GetString("PeltadorFileFilter", resourceCulture);
            }
        }
        
        internal static string PeltadorRestartMineTra {
            get {
                return ResourceManager.GetString("PeltadorRestartMineTra", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Valdalio_Emtra_about {
            get {
                object obj = ResourceManager.GetObject("Valdalio_Emtra_about", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap jaldeto {
            get {
                object obj = ResourceManager.GetObject("jaldeto", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon JaldetoIcon {
            get {
                object obj = ResourceManager.GetObject("JaldetoIcon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static string LabelSerialNumber {
            get {
                return ResourceManager.GetString("LabelSerialNumber", resourceCulture);
            }
        }
        
        internal static string LowerErrorCorrectionIllFormed {
            get {
                return ResourceManager.GetString("LowerErrorCorrectionIllFormed", resourceCulture);
            }
        }
        
        internal static string LowerExceedsUpper {
            get {
                return ResourceManager.GetString("LowerExceedsUpper", resourceCulture);
            }
        }
        
        internal static string LowerRangeIllFormed {
            get {
                return ResourceManager.GetString("LowerRangeIllFormed", resourceCulture);
            }
        }
        
        internal static string LowerRangeValue {
            get {
                return ResourceManager.GetString("LowerRangeValue", resourceCulture);
            }
        }
        
        internal static string MaxErrorCorrectionIs {
            get {
                return ResourceManager.GetString("MaxErrorCorrectionIs", resourceCulture);
            }
        }
        
        internal static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }
        
        internal static string Measured {
            get {
                return ResourceManager.GetString("Measured", resourceCulture);
            }
        }
        
        internal static string MeasuredOut {
            get {
                return ResourceManager.GetString("MeasuredOut", resourceCulture);
            }
        }
        
        internal static string MeasuringRange {
            get {
                return ResourceManager.GetString("MeasuringRange", resourceCulture);
            }
        }
        
        internal static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        internal static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        internal static string MustBeGreaterThanMin {
            get {
                return ResourceManager.GetString("MustBeGreaterThanMin", resourceCulture);
            }
        }
        
        internal static string MustBeIncreasing {
            get {
                return ResourceManager.GetString("MustBeIncreasing", resourceCulture);
            }
        }
        
        internal static string MustBeInteger {
            get {
                return ResourceManager.GetString("MustBeInteger", resourceCulture);
            }
        }
        
        internal static string MustBeLessThanMax {
            get {
                return ResourceManager.GetString("MustBeLessThanMax", resourceCulture);
            }
        }
        
        internal static string MustBeNumeric {
            get {
                return ResourceManager.GetString("MustBeNumeric", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string NoPrimarySensor {
            get {
                return ResourceManager.GetString("NoPrimarySensor", resourceCulture);
            }
        }
        
        internal static string NoResistanceSensor {
            get {
                return ResourceManager.GetString("NoResistanceSensor", resourceCulture);
            }
        }
        
        internal static string NoTransmitter {
            get {
                return ResourceManager.GetString("NoTransmitter", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap open {
            get {
                object obj = ResourceManager.GetObject("open", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OpeningError {
            get {
                return ResourceManager.GetString("OpeningError", resourceCulture);
            }
        }
        
        internal static string OPMVersion {
            get {
                return ResourceManager.GetString("OPMVersion", resourceCulture);
            }
        }
        
        internal static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
        
        internal static string OtherMustBeTC {
            get {
                return ResourceManager.GetString("OtherMustBeTC", resourceCulture);
            }
        }
        
        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap OutputImage {
            get {
                object obj = ResourceManager.GetObject("OutputImage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OutputMaxTooLarge {
            get {
                return ResourceManager.GetString("OutputMaxTooLarge", resourceCulture);
            }
        }
        
        internal static string OutputMinTooSmall {
            get {
                return ResourceManager.GetString("OutputMinTooSmall", resourceCulture);
            }
        }
        
        internal static string OutputType {
            get {
                return ResourceManager.GetString("OutputType", resourceCulture);
            }
        }
        
        internal static string OutsideRange {
            get {
                return ResourceManager.GetString("OutsideRange", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap POT_3W {
            get {
                object obj = ResourceManager.GetObject("POT_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap POT_4W {
            get {
                object obj = ResourceManager.GetObject("POT_4W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap print {
            get {
                object obj = ResourceManager.GetObject("print", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PrintType {
            get {
                return ResourceManager.GetString("PrintType", resourceCulture);
            }
        }
        
        internal static string Programming {
            get {
                return ResourceManager.GetString("Programming", resourceCulture);
            }
        }
        
        internal static string Protocol {
            get {
                return ResourceManager.GetString("Protocol", resourceCulture);
            }
        }
        
        internal static string Pt100IllFormed {
            get {
                return ResourceManager.GetString("Pt100IllFormed", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_2TC {
            get {
                object obj = ResourceManager.GetObject("R520_2TC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_2V {
            get {
                object obj = ResourceManager.GetObject("R520_2V", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_2xR_2W {
            get {
                object obj = ResourceManager.GetObject("R520_2xR_2W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_2xR_3W {
            get {
                object obj = ResourceManager.GetObject("R520_2xR_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_2xR_4W {
            get {
                object obj = ResourceManager.GetObject("R520_2xR_4W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_2xRTD_2W {
            get {
                object obj = ResourceManager.GetObject("R520_2xRTD_2W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_2xRTD_3W {
            get {
                object obj = ResourceManager.GetObject("R520_2xRTD_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_2xRTD_4W {
            get {
                object obj = ResourceManager.GetObject("R520_2xRTD_4W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_Output {
            get {
                object obj = ResourceManager.GetObject("R520_Output", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_POT {
            get {
                object obj = ResourceManager.GetObject("R520_POT", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_R_2W {
            get {
                object obj = ResourceManager.GetObject("R520_R_2W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_R_3W {
            get {
                object obj = ResourceManager.GetObject("R520_R_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_R_4W {
            get {
                object obj = ResourceManager.GetObject("R520_R_4W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_RTD_2W {
            get {
                object obj = ResourceManager.GetObject("R520_RTD_2W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_RTD_3W {
            get {
                object obj = ResourceManager.GetObject("R520_RTD_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_RTD_3W_ {
            get {
                object obj = ResourceManager.GetObject("R520_RTD_3W_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_RTD_4W {
            get {
                object obj = ResourceManager.GetObject("R520_RTD_4W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_TC {
            get {
                object obj = ResourceManager.GetObject("R520_TC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_TC_3W_RTD {
            get {
                object obj = ResourceManager.GetObject("R520_TC_3W_RTD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_TC_4W_RTD {
            get {
                object obj = ResourceManager.GetObject("R520_TC_4W_RTD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap R520_V {
            get {
                object obj = ResourceManager.GetObject("R520_V", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap read {
            get {
                object obj = ResourceManager.GetObject("read", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ReadingConfiguration {
            get {
                return ResourceManager.GetString("ReadingConfiguration", resourceCulture);
            }
        }
        
        internal static string ReadingFromTransmitter {
            get {
                return ResourceManager.GetString("ReadingFromTransmitter", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string ReplaceByDeviceInformation {
            get {
                return ResourceManager.GetString("ReplaceByDeviceInformation", resourceCulture);
            }
        }
        
        internal static string ResistanceAtZero {
            get {
                return ResourceManager.GetString("ResistanceAtZero", resourceCulture);
            }
        }
        
        internal static string RestartMineTra {
            get {
                return ResourceManager.GetString("RestartMineTra", resourceCulture);
            }
        }
        
        internal static string RTD {
            get {
                return ResourceManager.GetString("RTD", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap RTD_2W {
            get {
                object obj = ResourceManager.GetObject("RTD_2W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RTD_3W {
            get {
                object obj = ResourceManager.GetObject("RTD_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RTD_4W {
            get {
                object obj = ResourceManager.GetObject("RTD_4W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SaveConfiguration {
            get {
                return ResourceManager.GetString("SaveConfiguration", resourceCulture);
            }
        }
        
        internal static string SavingError {
            get {
                return ResourceManager.GetString("SavingError", resourceCulture);
            }
        }
        
        internal static string Screen {
            get {
                return ResourceManager.GetString("Screen", resourceCulture);
            }
        }
        
        internal static string SensorBreak {
            get {
                return ResourceManager.GetString("SensorBreak", resourceCulture);
            }
        }
        
        internal static string SensorBreakIllFormed {
            get {
                return ResourceManager.GetString("SensorBreakIllFormed", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap SensorError {
            get {
                object obj = ResourceManager.GetObject("SensorError", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SensorErrorLowerValue {
            get {
                return ResourceManager.GetString("SensorErrorLowerValue", resourceCulture);
            }
        }
        
        internal static string SensorErrorUpperValue {
            get {
                return ResourceManager.GetString("SensorErrorUpperValue", resourceCulture);
            }
        }
        
        internal static string Sensors {
            get {
                return ResourceManager.GetString("Sensors", resourceCulture);
            }
        }
        
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap setup {
            get {
                object obj = ResourceManager.GetObject("setup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap setup1 {
            get {
                object obj = ResourceManager.GetObject("setup1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Signature {
            get {
                return ResourceManager.GetString("Signature", resourceCulture);
            }
        }
        
        internal static string SpanTooNarrow {
            get {
                return ResourceManager.GetString("SpanTooNarrow", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap StartTips_de {
            get {
                object obj = ResourceManager.GetObject("StartTips_de", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap StartTips_en {
            get {
                object obj = ResourceManager.GetObject("StartTips_en", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap StartTips_fr {
            get {
                object obj = ResourceManager.GetObject("StartTips_fr", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap StartTips_it {
            get {
                object obj = ResourceManager.GetObject("StartTips_it", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap StartTips_sv {
            get {
                object obj = ResourceManager.GetObject("StartTips_sv", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SystemError {
            get {
                object obj = ResourceManager.GetObject("SystemError", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SystemErrorC520 {
            get {
                object obj = ResourceManager.GetObject("SystemErrorC520", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap SystemErrorR520 {
            get {
                object obj = ResourceManager.GetObject("SystemErrorR520", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Tag {
            get {
                return ResourceManager.GetString("Tag", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap TC {
            get {
                object obj = ResourceManager.GetObject("TC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap TC_3W_RTD {
            get {
                object obj = ResourceManager.GetObject("TC_3W_RTD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TCType {
            get {
                return ResourceManager.GetString("TCType", resourceCulture);
            }
        }
        
        internal static string Theoretical {
            get {
                return ResourceManager.GetString("Theoretical", resourceCulture);
            }
        }
        
        internal static string TheoreticalOut {
            get {
                return ResourceManager.GetString("TheoreticalOut", resourceCulture);
            }
        }
        
        internal static string Thermocouple {
            get {
                return ResourceManager.GetString("Thermocouple", resourceCulture);
            }
        }
        
        internal static string ThreeWire {
            get {
                return ResourceManager.GetString("ThreeWire", resourceCulture);
            }
        }
        
        internal static string TransferToTransmitter {
            get {
                return ResourceManager.GetString("TransferToTransmitter", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap transmit {
            get {
                object obj = ResourceManager.GetObject("transmit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Transmitter {
            get {
                return ResourceManager.GetString("Transmitter", resourceCulture);
            }
        }
        
        internal static string TransmitterNotConnected {
            get {
                return ResourceManager.GetString("TransmitterNotConnected", resourceCulture);
            }
        }
        
        internal static string TwoWire {
            get {
                return ResourceManager.GetString("TwoWire", resourceCulture);
            }
        }
        
        internal static string UnknownTransmitter {
            get {
                return ResourceManager.GetString("UnknownTransmitter", resourceCulture);
            }
        }
        
        internal static string UpdateUSBConnectionOK {
            get {
                return ResourceManager.GetString("UpdateUSBConnectionOK", resourceCulture);
            }
        }
        
        internal static string UpdateUSBError {
            get {
                return ResourceManager.GetString("UpdateUSBError", resourceCulture);
            }
        }
        
        internal static string UpdateUSBErrorConnection {
            get {
                return ResourceManager.GetString("UpdateUSBErrorConnection", resourceCulture);
            }
        }
        
        internal static string UpdateUSBFileError {
            get {
                return ResourceManager.GetString("UpdateUSBFileError", resourceCulture);
            }
        }
        
        internal static string UpdateUSBFileOK {
            get {
                return ResourceManager.GetString("UpdateUSBFileOK", resourceCulture);
            }
        }
        
        internal static string UpdateUSBready {
            get {
                return ResourceManager.GetString("UpdateUSBready", resourceCulture);
            }
        }
        
        internal static string UpdateUSBstart {
            get {
                return ResourceManager.GetString("UpdateUSBstart", resourceCulture);
            }
        }
        
        internal static string UpdateUSBwerifyOk {
            get {
                return ResourceManager.GetString("UpdateUSBwerifyOk", resourceCulture);
            }
        }
        
        internal static string UpperErrorCorrectionIllFormed {
            get {
                return ResourceManager.GetString("UpperErrorCorrectionIllFormed", resourceCulture);
            }
        }
        
        internal static string UpperRangeIllFormed {
            get {
                return ResourceManager.GetString("UpperRangeIllFormed", resourceCulture);
            }
        }
        
        internal static string UpperRangeValue {
            get {
                return ResourceManager.GetString("UpperRangeValue", resourceCulture);
            }
        }
        
        internal static string UpperSensorLimitIs {
            get {
                return ResourceManager.GetString("UpperSensorLimitIs", resourceCulture);
            }
        }
        
        internal static string UpScale {
            get {
                return ResourceManager.GetString("UpScale", resourceCulture);
            }
        }
        
        internal static string USBrequires {
            get {
                return ResourceManager.GetString("USBrequires", resourceCulture);
            }
        }
        
        internal static string UsingDefault {
            get {
                return ResourceManager.GetString("UsingDefault", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap View {
            get {
                object obj = ResourceManager.GetObject("View", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Voltage {
            get {
                object obj = ResourceManager.GetObject("Voltage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string VONumber {
            get {
                return ResourceManager.GetString("VONumber", resourceCulture);
            }
        }
        
        internal static string Wire {
            get {
                return ResourceManager.GetString("Wire", resourceCulture);
            }
        }
        
        internal static string WireResistance {
            get {
                return ResourceManager.GetString("WireResistance", resourceCulture);
            }
        }
        
        internal static string WritingConfiguration {
            get {
                return ResourceManager.GetString("WritingConfiguration", resourceCulture);
            }
        }
        
        internal static string WritingContinue {
            get {
                return ResourceManager.GetString("WritingContinue", resourceCulture);
            }
        }
        
        internal static string WritingContinueName {
            get {
                return ResourceManager.GetString("WritingContinueName", resourceCulture);
            }
        }
        
        internal static string WritingToTransmitter {
            get {
                return ResourceManager.GetString("WritingToTransmitter", resourceCulture);
            }
        }
        
        internal static string WrongTransmitter {
            get {
                return ResourceManager.GetString("WrongTransmitter", resourceCulture);
            }
        }
    }
}
