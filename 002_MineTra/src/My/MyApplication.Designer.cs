namespace MineTra.My {
    using System;
    
    
    /// <summary>
    ///     This class supports the application's execution.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal partial class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
        private static global::System.Collections.ArrayList __ENCList = new global::System.Collections.ArrayList();

        /// <summary>
        ///     This is the main entry point for the application.
        /// </summary>
        [global::System.STAThreadAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        internal static void Main(string[] Args) {
            try {
                global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
            }
            finally {
            }
            global::MineTra.My.MyProject.Application.Run(Args);
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public MyApplication() : 
                base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
            System.Collections.ArrayList e = __ENCList;
            System.Threading.Monitor.Enter(e);
            try {
                __ENCList.Add(new System.WeakReference(this));
            }
            finally {
                System.Threading.Monitor.Exit(e);
            }
            this.IsSingleInstance = true;
            this.EnableVisualStyles = true;
            this.SaveMySettingsOnExit = true;
            this.ShutdownStyle = global::Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        protected override void OnCreateMainForm() {
            this.MainForm = global::MineTra.My.MyProject.Forms.FormConfiSoft;
        }
    }
}
