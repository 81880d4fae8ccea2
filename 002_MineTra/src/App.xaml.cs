/*
 * Starts the WPF application. The static constructor publishes the brand title as an environment
 * variable and creates the logger. Startup then hooks global exception handlers, registers
 * services with SimpleIoc, starts loading transmitters and copies brand brushes into application
 * resources before the base startup runs. Any unhandled exception, from the dispatcher or any
 * thread, is logged, the user is offered the log file, and the process exits with code 1.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using MineTra.TextResources;
using MineTra.Services;
using MineTra.Transmitters;
using GalaSoft.MvvmLight.Ioc;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using CommonServiceLocator;
using Application = System.Windows.Application;

namespace MineTra
{
    public partial class App : Application
    {
        private static readonly ILog Log;

        static App()
        {
            System.Environment.SetEnvironmentVariable("ApplicationTitle", BrandTexts.ApplicationTitle);
            Log = LogManager.GetLogger(typeof (App));
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            System.Windows.Forms.Application.EnableVisualStyles();

            Current.DispatcherUnhandledException += OnDispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnThreadException;

            // setting up dependancy injection
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default); 
            SimpleIoc.Default.Register<IBrandService, BrandService>();
            SimpleIoc.Default.Register<ITransmitterService, TransmitterService>();
            SimpleIoc.Default.Register<IAppSettings, AppSettings>();
            // These factories run when first resolved, not now. This one yields null if the main
            // window is missing or does not implement the interface; the next one throws if there
            // is no main window yet.
            SimpleIoc.Default.Register<IProgressService>(() => Current.MainWindow as IProgressService);
            SimpleIoc.Default.Register(() => Current.MainWindow.DataContext as ITemperatureService);

            // load transmitters - asynchronously ...
            ServiceLocator.Current.GetInstance<ITransmitterService>().LoadAsync();

            var brand = ServiceLocator.Current.GetInstance<IBrandService>();
            // Set before base.OnStartup raises the Startup event, so the brand brushes are in
            // place for anything created from that point on.
            Resources["BrandedBackgroundBrush"] = brand.BackgroundBrush;
            Resources["BrandedBorderBrush"] = brand.BorderBrush;

            base.OnStartup(e);
        }


        private void OpenLogAndExit(string message)
        {
            var appender = ((Hierarchy) LogManager.GetRepository())
                               .Root
                               .Appenders
                               .OfType<FileAppender>()
                               .FirstOrDefault();
            var logfilename = appender != null ? appender.File : string.Empty;

            // Without a file appender there is no log to offer, so the user only sees a plain
            // notice before the app exits.
            if (string.IsNullOrEmpty(logfilename))
            {
                MessageBox.Show(string.Format("{0}, exiting.", message));
                Application.Current.Shutdown(1);
                return;
            }

            var result = MessageBox.Show(
                string.Format("{0}. Would you like to open the log?", message),
                "Error",
                MessageBoxButton.YesNoCancel,
                MessageBoxImage.Error);

            // Both No and Cancel fall through to the same exit with code 1.
            if (result == MessageBoxResult.Yes)
            {
                System.Diagnostics.Process.Start(logfilename);
            }

            Application.Current.Shutdown(1);
        }

        private void OnDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            Log.Error("unhandled exception", e.Exception);
            OpenLogAndExit("Something unexpected happened.. The program will terminate.");
        }

        private void OnThreadException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, in which case null is logged as the
            // exception.
            Log.Error("unhandled exception", e.ExceptionObject as Exception);
            OpenLogAndExit("Something unexpected happened.. The program will terminate.");
        }
    }
}
