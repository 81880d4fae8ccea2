namespace MineTra.My {
    
    
    [Microsoft.VisualBasic.HideModuleNameAttribute()]
    [Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal sealed class MyProject {
        
        private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = 
            new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();
        
        [System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.User User {
            [System.Diagnostics.DebuggerHidden()]
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }
        
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = 
            new ThreadSafeObjectProvider<MyComputer>();
        
        [System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static MyComputer Computer {
            [System.Diagnostics.DebuggerHidden()]
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = 
            new ThreadSafeObjectProvider<MyApplication>();
        
        [System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static MyApplication Application {
            [System.Diagnostics.DebuggerHidden()]
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }
        
        private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();
        
        [System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static MyForms Forms {
            [System.Diagnostics.DebuggerHidden()]
            get {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }
        
        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = 
            new ThreadSafeObjectProvider<MyWebServices>();
        
        [System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static MyWebServices WebServices {
            [System.Diagnostics.DebuggerHidden()]
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        
        [Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class MyForms {
            
            public AboutMineTra m_AboutMineTra;
            
            public DialogCalibration m_DialogCalibration;
            
            public Form201 m_Form201;
            
            public Form220 m_Form220;
            
            public Form220Soft m_Form220Soft;
            
            public Form_201 m_Form_201;
            
            public FormAgilent m_FormAgilent;
            
            public FormAutoCheck m_FormAutoCheck;
            
            public FormCalibration m_FormCalibration;
            
            public FormCalibration520 m_FormCalibration520;
            
            public FormCalibrationControl m_FormCalibrationControl;
            
            public FormCalibrationError m_FormCalibrationError;
            
            public FormCalibrationReady m_FormCalibrationReady;
            
            public FormCommunication m_FormCommunication;
            
            public FormConfiSoft m_FormConfiSoft;
            
            public FormMineTraOptions m_FormMineTraOptions;
            
            public FormDebugView m_FormDebugView;
            
            public FormErrorCorrection m_FormErrorCorrection;
            
            public FormFacoryCalibrationMicroPAQ m_FormFacoryCalibrationMicroPAQ;
            
            public FormFluke525A m_FormFluke525A;
            
            public FormVelteVikSerialNumber m_FormVelteVikSerialNumber;
            
            public FormMainScorpion m_FormMainScorpion;
            
            public FormMartel3001 m_FormMartel3001;
            
            public FormMCC m_FormMCC;
            
            public FormMicroPAQSoft m_FormMicroPAQSoft;
            
            public FormOpenFile m_FormOpenFile;
            
            public FormParameter m_FormParameter;
            
            public FormPrintDialog m_FormPrintDialog;
            
            public FormProgramList m_FormProgramList;
            
            public FormRegisterControl m_FormRegisterControl;
            
            public FormSaveFile m_FormSaveFile;
            
            public FormStartTips m_FormStartTips;
            
            public FormTransmitter m_FormTransmitter;
            
            public FormUpdateUSB m_FormUpdateUSB;
            
            public FormValidated m_FormValidated;
            
            public FormView m_FormView;
            
            public SensorDialog m_SensorDialog;
            
            public StartCalibration201 m_StartCalibration201;
            
            [System.ThreadStatic()]
            private static System.Collections.Hashtable m_FormBeingCreated;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AboutMineTra AboutMineTra {
                get {
                    this.m_AboutMineTra = Create__Instance__(this.m_AboutMineTra);
                    return this.m_AboutMineTra;
                }
                set {
                    if ((value == this.m_AboutMineTra)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_AboutMineTra);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DialogCalibration DialogCalibration {
                get {
                    this.m_DialogCalibration = Create__Instance__(this.m_DialogCalibration);
                    return this.m_DialogCalibration;
                }
                set {
                    if ((value == this.m_DialogCalibration)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_DialogCalibration);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Form201 Form201 {
                get {
                    this.m_Form201 = Create__Instance__(this.m_Form201);
                    return this.m_Form201;
                }
                set {
                    if ((value == this.m_Form201)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_Form201);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Form220 Form220 {
                get {
                    this.m_Form220 = Create__Instance__(this.m_Form220);
                    return this.m_Form220;
                }
                set {
                    if ((value == this.m_Form220)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_Form220);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Form220Soft Form220Soft {
                get {
                    this.m_Form220Soft = Create__Instance__(this.m_Form220Soft);
                    return this.m_Form220Soft;
                }
                set {
                    if ((value == this.m_Form220Soft)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_Form220Soft);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Form_201 Form_201 {
                get {
                    this.m_Form_201 = Create__Instance__(this.m_Form_201);
                    return this.m_Form_201;
                }
                set {
                    if ((value == this.m_Form_201)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_Form_201);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormAgilent FormAgilent {
                get {
                    this.m_FormAgilent = Create__Instance__(this.m_FormAgilent);
                    return this.m_FormAgilent;
                }
                set {
                    if ((value == this.m_FormAgilent)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormAgilent);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormAutoCheck FormAutoCheck {
                get {
                    this.m_FormAutoCheck = Create__Instance__(this.m_FormAutoCheck);
                    return this.m_FormAutoCheck;
                }
                set {
                    if ((value == this.m_FormAutoCheck)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormAutoCheck);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormCalibration FormCalibration {
                get {
                    this.m_FormCalibration = Create__Instance__(this.m_FormCalibration);
                    return this.m_FormCalibration;
                }
                set {
                    if ((value == this.m_FormCalibration)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormCalibration);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormCalibration520 FormCalibration520 {
                get {
                    this.m_FormCalibration520 = Create__Instance__(this.m_FormCalibration520);
                    return this.m_FormCalibration520;
                }
                set {
                    if ((value == this.m_FormCalibration520)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormCalibration520);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormCalibrationControl FormCalibrationControl {
                get {
                    this.m_FormCalibrationControl = Create__Instance__(this.m_FormCalibrationControl);
                    return this.m_FormCalibrationControl;
                }
                set {
                    if ((value == this.m_FormCalibrationControl)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormCalibrationControl);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormCalibrationError FormCalibrationError {
                get {
                    this.m_FormCalibrationError = Create__Instance__(this.m_FormCalibrationError);
                    return this.m_FormCalibrationError;
                }
                set {
                    if ((value == this.m_FormCalibrationError)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormCalibrationError);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormCalibrationReady FormCalibrationReady {
                get {
                    this.m_FormCalibrationReady = Create__Instance__(this.m_FormCalibrationReady);
                    return this.m_FormCalibrationReady;
                }
                set {
                    if ((value == this.m_FormCalibrationReady)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormCalibrationReady);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormCommunication FormCommunication {
                get {
                    this.m_FormCommunication = Create__Instance__(this.m_FormCommunication);
                    return this.m_FormCommunication;
                }
                set {
                    if ((value == this.m_FormCommunication)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormCommunication);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormConfiSoft FormConfiSoft {
                get {
                    this.m_FormConfiSoft = Create__Instance__(this.m_FormConfiSoft);
                    return this.m_FormConfiSoft;
                }
                set {
                    if ((value == this.m_FormConfiSoft)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormConfiSoft);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormMineTraOptions FormMineTraOptions {
                get {
                    this.m_FormMineTraOptions = Create__Instance__(this.m_FormMineTraOptions);
                    return this.m_FormMineTraOptions;
                }
                set {
                    if ((value == this.m_FormMineTraOptions)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormMineTraOptions);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormDebugView FormDebugView {
                get {
                    this.m_FormDebugView = Create__Instance__(this.m_FormDebugView);
                    return this.m_FormDebugView;
                }
                set {
                    if ((value == this.m_FormDebugView)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormDebugView);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormErrorCorrection FormErrorCorrection {
                get {
                    this.m_FormErrorCorrection = Create__Instance__(this.m_FormErrorCorrection);
                    return this.m_FormErrorCorrection;
                }
                set {
                    if ((value == this.m_FormErrorCorrection)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormErrorCorrection);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormFacoryCalibrationMicroPAQ FormFacoryCalibrationMicroPAQ {
                get {
                    this.m_FormFacoryCalibrationMicroPAQ = Create__Instance__(this.m_FormFacoryCalibrationMicroPAQ);
                    return this.m_FormFacoryCalibrationMicroPAQ;
                }
                set {
                    if ((value == this.m_FormFacoryCalibrationMicroPAQ)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormFacoryCalibrationMicroPAQ);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormFluke525A FormFluke525A {
                get {
                    this.m_FormFluke525A = Create__Instance__(this.m_FormFluke525A);
                    return this.m_FormFluke525A;
                }
                set {
                    if ((value == this.m_FormFluke525A)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormFluke525A);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormVelteVikSerialNumber FormVelteVikSerialNumber {
                get {
                    this.m_FormVelteVikSerialNumber = Create__Instance__(this.m_FormVelteVikSerialNumber);
                    return this.m_FormVelteVikSerialNumber;
                }
                set {
                    if ((value == this.m_FormVelteVikSerialNumber)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormVelteVikSerialNumber);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormMainScorpion FormMainScorpion {
                get {
                    this.m_FormMainScorpion = Create__Instance__(this.m_FormMainScorpion);
                    return this.m_FormMainScorpion;
                }
                set {
                    if ((value == this.m_FormMainScorpion)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormMainScorpion);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormMartel3001 FormMartel3001 {
                get {
                    this.m_FormMartel3001 = Create__Instance__(this.m_FormMartel3001);
                    return this.m_FormMartel3001;
                }
                set {
                    if ((value == this.m_FormMartel3001)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormMartel3001);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormMCC FormMCC {
                get {
                    this.m_FormMCC = Create__Instance__(this.m_FormMCC);
                    return this.m_FormMCC;
                }
                set {
                    if ((value == this.m_FormMCC)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormMCC);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormMicroPAQSoft FormMicroPAQSoft {
                get {
                    this.m_FormMicroPAQSoft = Create__Instance__(this.m_FormMicroPAQSoft);
                    return this.m_FormMicroPAQSoft;
                }
                set {
                    if ((value == this.m_FormMicroPAQSoft)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormMicroPAQSoft);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormOpenFile FormOpenFile {
                get {
                    this.m_FormOpenFile = Create__Instance__(this.m_FormOpenFile);
                    return this.m_FormOpenFile;
                }
                set {
                    if ((value == this.m_FormOpenFile)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormOpenFile);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormParameter FormParameter {
                get {
                    this.m_FormParameter = Create__Instance__(this.m_FormParameter);
                    return this.m_FormParameter;
                }
                set {
                    if ((value == this.m_FormParameter)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormParameter);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormPrintDialog FormPrintDialog {
                get {
                    this.m_FormPrintDialog = Create__Instance__(this.m_FormPrintDialog);
                    return this.m_FormPrintDialog;
                }
                set {
                    if ((value == this.m_FormPrintDialog)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormPrintDialog);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormProgramList FormProgramList {
                get {
                    this.m_FormProgramList = Create__Instance__(this.m_FormProgramList);
                    return this.m_FormProgramList;
                }
                set {
                    if ((value == this.m_FormProgramList)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormProgramList);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormRegisterControl FormRegisterControl {
                get {
                    this.m_FormRegisterControl = Create__Instance__(this.m_FormRegisterControl);
                    return this.m_FormRegisterControl;
                }
                set {
                    if ((value == this.m_FormRegisterControl)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormRegisterControl);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormSaveFile FormSaveFile {
                get {
                    this.m_FormSaveFile = Create__Instance__(this.m_FormSaveFile);
                    return this.m_FormSaveFile;
                }
                set {
                    if ((value == this.m_FormSaveFile)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormSaveFile);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormStartTips FormStartTips {
                get {
                    this.m_FormStartTips = Create__Instance__(this.m_FormStartTips);
                    return this.m_FormStartTips;
                }
                set {
                    if ((value == this.m_FormStartTips)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormStartTips);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormTransmitter FormTransmitter {
                get {
                    this.m_FormTransmitter = Create__Instance__(this.m_FormTransmitter);
                    return this.m_FormTransmitter;
                }
                set {
                    if ((value == this.m_FormTransmitter)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormTransmitter);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormUpdateUSB FormUpdateUSB {
                get {
                    this.m_FormUpdateUSB = Create__Instance__(this.m_FormUpdateUSB);
                    return this.m_FormUpdateUSB;
                }
                set {
                    if ((value == this.m_FormUpdateUSB)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormUpdateUSB);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormValidated FormValidated {
                get {
                    this.m_FormValidated = Create__Instance__(this.m_FormValidated);
                    return this.m_FormValidated;
                }
                set {
                    if ((value == this.m_FormValidated)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormValidated);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FormView FormView {
                get {
                    this.m_FormView = Create__Instance__(this.m_FormView);
                    return this.m_FormView;
                }
                set {
                    if ((value == this.m_FormView)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_FormView);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorDialog SensorDialog {
                get {
                    this.m_SensorDialog = Create__Instance__(this.m_SensorDialog);
                    return this.m_SensorDialog;
                }
                set {
                    if ((value == this.m_SensorDialog)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_SensorDialog);
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StartCalibration201 StartCalibration201 {
                get {
                    this.m_StartCalibration201 = Create__Instance__(this.m_StartCalibration201);
                    return this.m_StartCalibration201;
                }
                set {
                    if ((value == this.m_StartCalibration201)) {
                        return;
                    }
                    if ((value != null)) {
                        throw new System.ArgumentException("Property can only be set to Nothing");
                    }
                    this.Dispose__Instance__(ref this.m_StartCalibration201);
                }
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            private static T Create__Instance__<T>(T Instance) where T : System.Windows.Forms.Form, new() {
                if (((Instance == null) 
                            || Instance.IsDisposed)) {
                    if ((m_FormBeingCreated != null)) {
                        if (m_FormBeingCreated.ContainsKey(typeof(T))) {
                            throw new System.InvalidOperationException(Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                        }
                    }
                    else {
                        m_FormBeingCreated = new System.Collections.Hashtable();
                    }
                    m_FormBeingCreated.Add(typeof(T), null);
                    try {
                        return new T();
                    }
                    catch (System.Reflection.TargetInvocationException ex) when (RecordProjectError(ex) && ex.InnerException != null) {
                        string resourceString = Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message);
                        throw new System.InvalidOperationException(resourceString, ex.InnerException);
                    }
                    finally {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                else {
                    return Instance;
                }
            }
            
            private static bool RecordProjectError(System.Exception exception) {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
                return true;
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            private void Dispose__Instance__<T>(ref T instance) where T : System.Windows.Forms.Form {
                instance.Dispose();
                instance = null;
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms() {
            }
            
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }
            
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            internal new System.Type GetType() {
                return typeof(MyForms);
            }
            
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
        }
        
        [Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class MyWebServices {
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            internal new System.Type GetType() {
                return typeof(MyWebServices);
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            private static T Create__Instance__<T>(T instance) where T : new() {
                if ((instance == null)) {
                    return new T();
                }
                else {
                    return instance;
                }
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            private void Dispose__Instance__<T>(ref T instance) {
                instance = default(T);
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices() {
            }
        }
        
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new() {
            
            [System.ThreadStatic()]
            private static T m_ThreadStaticValue;
            
            internal T GetInstance {
                [System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    if ((m_ThreadStaticValue == null)) {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }
            
            [System.Diagnostics.DebuggerHiddenAttribute()]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() {
            }
        }
    }
}
