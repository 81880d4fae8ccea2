/*
 * Exposes view models to XAML bindings. The constructor registers five types with SimpleIoc. The
 * getters resolve them through ServiceLocator.Current, which must read from SimpleIoc.Default for
 * these registrations to apply.
 */
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;

namespace MineTra.ViewModels
{
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<WelcomeViewModel>();
            SimpleIoc.Default.Register<ProjectViewModel>();
            SimpleIoc.Default.Register<TransmittersViewModel>();
            SimpleIoc.Default.Register<AboutViewModel>();
        }

        /// <summary>
        /// SimpleIoc hands out one cached instance per registered type, so every binding to Main
        /// shares the same object. The same holds for the other four registered view models.
        /// </summary>
        public MainViewModel Main
        {
            get { return ServiceLocator.Current.GetInstance<MainViewModel>(); }
        }

        public WelcomeViewModel Welcome
        {
            get { return ServiceLocator.Current.GetInstance<WelcomeViewModel>(); }
        }

        public ProjectViewModel Project
        {
            get { return ServiceLocator.Current.GetInstance<ProjectViewModel>(); }
        }

        public TransmittersViewModel Transmitters
        {
            get { return ServiceLocator.Current.GetInstance<TransmittersViewModel>(); }
        }

        public AboutViewModel About
        {
            get { return ServiceLocator.Current.GetInstance<AboutViewModel>(); }
        }

        // A new one for each window: closing the window stops its port polling.
        public SelectSerialPortViewModel SelectSerialPort
        {
            get { return new SelectSerialPortViewModel(); }
        }

        public static void Cleanup()
        {
            
        }
    }
}
