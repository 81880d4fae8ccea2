using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using MineTra.Services;

namespace MineTra.My
{
    // The application events of the Windows Forms start (VB's ApplicationEvents).
    internal partial class MyApplication
    {
        /// <summary>
        /// The serial channel (FormCommunication_Load) takes the program's settings from the
        /// service locator; the Windows Forms start provides them as the WPF start (App) does.
        /// </summary>
        protected override bool OnStartup(global::Microsoft.VisualBasic.ApplicationServices.StartupEventArgs eventArgs)
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Register<IAppSettings, AppSettings>();
            return base.OnStartup(eventArgs);
        }
    }
}
