using System;

//
//  Basic Concept Software for controlling the 520 ELT-002 analyzing unit, for calibrate the
//  device. The calibration manager support reading user file as well, for read the calibration
//  values. After read the user file the opm and ipm calibration are possible.
//
//  using:  GALA/MVVMLight (https://mvvmlight.codeplex.com/)
//          log4Net
//
namespace MineTra
{


    internal sealed partial class ModuleCalibration
    {



        // States of the Calibration Statemachine
        //
        public enum Calibration520ManagerStates
        {
            // States of the Start Sequence
            //
            WaitForStart = 0,    // Startzustand, wartet auf Start
            NotInitialized = WaitForStart,  // no run started yet (same value as WaitForStart)
            Idle = WaitForStart,            // no calibration running (same value as WaitForStart)

            Start = 1,	// Initialisierung, alle relevanten Variablen werden zurueckgesetzt.

            Start_Wait,			// Wartezustand
            DevviceType,		// Anfrage fuer einen Gerätetyp
            DeviceVersionOk,	// Anfrage fuer die Geratesoftware Version
            DeviceArticelNumberOk,  // "     " Artikelnummer
            DeviceSerialNumberOk,	// "     " Seriennummer
            DeviceVONumberOk,	// "     " VO-Nummer
            
            // States of the Data Sequence
            //
            ReadUserFile,		        // userfile read request
            ReadFactoryProfile,         // read the factory calibration data, in 30 min. repweat this step
            FacoryFileWait,             // wait for check the 30 min. counter
            FactoryParameterUpdate,     // update the factory calibration data

            
            // States of the Calibration OPM Sequence
            //
            CurrentStartCalibrationOPM,		// Start current calibration
            CurrentInit4mACalibrationOPM,	// write the values to the device	
            CurrentWait4mACalibrationOPM,	// wait
            CurrentStartReadOPM,            // start reading the device current value
            CurrentWaitReadOPM,
            CurrentReadOPM,
            CurrentIncOPM,			        // return one calibration step
            CurrentDecOPM,			        // proceed one calibratio step
            CurrentCmpOPM,
            CurrentWaitReadyOPM,		    // wait until the 4mA calibration is ready
            CurrentReadyOPM,			    // 4 mA current calibration is ready

            CurrentStartCheckLow,           // start checking the low current calibration values
            CurrentWaitStartCheckLow,
            CurrentWaitControlLow,
            CurrentControlLow,

            CurrentStartCheckHigh,          // start checking the high current calibration values
            CurrentWaitStartCheckHigh,      
            CurrentWaitControlHigh,         
            CurrentControlHigh,            

            CurrentControlReady,            // OPM calibration ready, to save in device
            CurrentControlReadyWait,
            CurrentWaitResetCurrentRegister,
            
            IPMStartCalibration = 34,		// Start ipm calibration
            IPMWaitLowVoltageConnect,		// wait1 until connect low voltage
            IPMLowVoltageStart,			    // start low voltage
            IPMWaitLowVoltage,			    // wait until stable
            IPMHighVoltageStart,		    // start high voltage
            IPMWaitHighVoltage,			    // wait until stable
            IPMWaitResistanceStartConnect,  // wait until connect
            IPMWaitResistanceConnect,		// wait 
            IPMResistanceStart,
            IPMWaitResistance,
            IPMReadyCalibration,			// reader
            WaitDisConnectInSignal,     // helper for the analyzing systems to wait until the input is disonnected
            
            // states for download user profile
            //
            ReadUserProfile = 46,
            ReadUserProfileWait,
            TransferParameters,			    // Datensatz transferieren
            TransferWaitParameters,			// warten
            DelayBeforeSaveIPM,			    // 1 sek. warten 
            DelayBeforeSaveIPMWait,			// warten
            SaveIpmParameters,			    // ipm Datensatz in fuer Loop
            SaveWaitIPMParameters,			// warten
            DelayBeforeSaveOPM,
            DelayBeforeSaveOPMWait,
            SaveOPMParameters,
            SaveWaitOPMParameters,
            SaveOPMParametersReady,		    // Opm parameter saved in fitting flash memory, -> transfer user file
            
            DelayBeforeTransferUserParameters,
            DelayBeforeTransferUserParametersWait,
            TransferUserParameters,
            TransferWaitUserParameters,
            SaveUserParametersReady,			
            

            // check the live current value
            // current

            SetLowVoltage = 64,					        // Spannung einstellen 2.5 V
            SetLowVoltageWait,				        // warten bis eingestellt
            SetLowVoltageReady ,				    // fertig

            SetHighVoltage,			            	// Spannung einstellen 25 V
            SetHighVoltageWait,				        // warten bis eingestellt
            SetHighVoltageReady,				    // fertig

            SetResistance,					        // Widerstand einstellen 400 E
            SetResistanceWait,				        // warten bis eingestellt
            SetResistanceReady,				        // fertig

            HARTtestStart,
            HARTtestWait,					        // warten
            HARTtestReady
            ,   HARTtestErrorID,
            HARTtestError,


            // States of the Error Sequence

            // error during manager execution
            //
            ErrorInstrumentCurrent = 78,
            ErrorValueCurrent,
            ErrorTransferParameters,
            ErrorSavingIPMParameters,
            ErrorSavingOPMParameters,
            ErrorSavingUserParameters,

            ErrorIPMLogFile,
            ErrorIPMLowVoltage,
            ErrorIPMHighVoltage,
            ErrorIPMResistance,
            ErrorIPMMeaasuringState,
            ErrorIPMErrorMessage,
            ErrorReadingUserFile,
            ErrorHartNumber,
            ErrorReadingFactoryParameters,
            
           // general error states
            ErrorNextState,
            ErrorTimeOut,			// Antwort nach x Sekunden nicht vorhanden
            ErrorManagerTimeOut,

            // error state by receiving the data
            ErrorInData,			// error by data read
            ErrorData,				// N.A.
            ErrorInstrument,		// Instrument nimmt laut Anzeige falsche Daten an
            ErrorCommunication,
            

            ErrorControlingCurrent,
            ErrorIPMReset,
            ErrorNonRecoverableError,	// nicht behebbarer Fehlerzustand


                                        // Abbruchzustand, die Manager lassen sich an jeder Stelle abbrechen,
            Cancel,                     // Bedingung hierfür ist die Abfrage einer globalen Variablen					

            // arbeitszustand zur wiederholung vom VIP/OPM Calibration
            Stopped,
            Ready,
            Finish,                      // positives Ende der Calibration


        };
        // States of the IPM/VIP Calibration 
        public enum IPMCalibrationState
        {
            Start100mV,
            WaitStart100mV,
            StartLog100mV,
            WaitLog100mV,
            Ready100mV,
            Calculate100mV,

            Start1000mV,
            WaitStart1000mV,
            StartLog1000mV,
            WaitLog1000mV,
            Ready1000mV,
            Calculate1000mV,

            Start50mV,
            WaitStart50mV,
            StartLog50mV,
            WaitLog50mV,
            Ready50mV,
            Calculate50mV,

            StartResistance,
            WaitStartResistance,
            StartLogResistance,
            WaitLogResistance,
            ReadyResistance,
            CalculateResistance,

            // Auswertungszustaende
            CalibrationCalculateReferenses ,
            CalibrationTransferReferenses,
            WaitTransfer,
            CalibrationSaveIPMParameters ,
            WaitSaveIPM,
            CalibrationSaveOPMParameters ,
            WaitSaveOPM,
            CalibrationReady,

            CalibrationStop,
            CalibrationWait,
            CalibrationError,
            Done // positives Ende
        };

        // States of the OPM Calibration 
        public enum OPMCalibrationState
        {
            InitCalibration,
            WaitInitCalibration,
            CalibrationStartWriteParameters_1,	 // Schritt 1
            WaitParameterCommandUpdate_1,
            WaitStabilCurrentValue_1,
            StartReadCurrentValue_1,
            ReadCurrentValue_1,
            CalculateCurrentValue_1,
            BackOneCurrentDecad_1,
            WaitForBackCommand_1,

            CalibrationStartWriteParameters_2,	 // Schritt 2
            WaitParameterCommandUpdate_2,
            WaitStabilCurrentValue_2,
            StartReadCurrentValue_2,
            ReadCurrentValue_2,
            CalculateCurrentValue_2,
            BackOneCurrentDecad_2,
            WaitForBackCommand_2,

            CalibrationStartWriteParameters_3,	 // Schritt 3
            WaitParameterCommandUpdate_3,
            WaitStabilCurrentValue_3,
            StartReadCurrentValue_3,
            ReadCurrentValue_3,
            CalculateCurrentValue_3,
            BackOneCurrentDecad_3,
            WaitForBackCommand_3,

            CalibrationStartWriteParameters_4,	 // Schritt 4
            WaitParameterCommandUpdate_4,
            WaitStabilCurrentValue_4,
            StartReadCurrentValue_4,
            ReadCurrentValue_4,
            CalculateCurrentValue_4,
            BackOneCurrentDecad_4,
            WaitForBackCommand_4,

            Ready_4mA_Calibration,
            Ready_20mA_Calibration,
            SaveCalibrationParamters,
            WaitSaveCalibrationParameters,

            CalibrationReady,
            CalibrationStop,
            CalibrationWait,
            CalibrationError,
            CalibrationCurrentError,
        };

        // States of the OPM/IPM Device Manager 
        //
        public enum StatusDeviceManagerStates
        {
            // app startroutine
            WaitForStart = 0,           // listen for the start button
            Idle = WaitForStart,        // no device job running (same value as WaitForStart)
            Start,                      // start condition for restart, or pressing start in the first time

            // IPM Slave states
            LoadIPMParameters_2x3,
            LoadIPMParameters,	        // Ausgabe eines IPM Parametersatzes im IPM-Slave
            WaitIPMParameters,          // warten x Sekunden
            ReadyIPMParameters,         // beendet
            
            // OPM Slave states
            LoadOPMParameters_1x4,
            LoadOPMParameters_2x3,
            WaitOPMParameters,
            ReadyOPMParameters,         // beendet

            // OPM calibration data
            StartOPMCalibration,
            OpmCalibration,
            ReadyOPMCalibration,

            StartHartCommunication,
            WaitTransmittCommand,
            WaitForHARTAnswer,

            // IPM/OPM recognising and saving parameters into device
            SaveOPMParameters,          // parameter werden im OPM-Slave gesichert, blockiert x sekunden
            WaitSaveOPMParameters,      // Waehrend der Zeit im EEprom des Slave auf dem physischen Geraet gesichert
            ReadySaveOPMParameters,     // speichern beendet

            SaveIPMParameters,          // per hexfile (recipe) ausgelesene parameter werden im IPM-Slave
                                        // gesichert, blockiert x sekunden
            WaitSaveIPMParameters,      // Waehrend der Zeit im EEprom des Slave auf dem physischen Geraet gesichert
            ReadySaveIPMParameters ,    // speichern beendet

            DirectStop,

            PortError,

            // Manager Error states
            Errors,
            ErrorTimeOutManager,        // Datensatz-Laden im Slave ist nicht rechtzeitig erfolgreich beendet worden

            ErrorCalibration,           // error in the OPM calibration routine
            ErrorCalibrationCurrent,
            ErrorIPMReset,              // on reset of the analyzing unit.
            ErrorNonRecoverable, 


            ResetButtons,

            // dumi satz zum initialisiern des System Response
            Dummy

        };

    }
}
