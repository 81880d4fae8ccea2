/*
 * Closes the welcome window, either through CloseCommand or through the static Close that other
 * view models call after a project is read, opened or created. Close looks for the first open
 * WelcomeView among the application's windows and does nothing if none is open.
 */
using System.Linq;
using System.Windows.Input;
using MineTra.Views;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace MineTra.ViewModels
{
    public class WelcomeViewModel : ViewModelBase
    {
        public ICommand CloseCommand { get; private set; }

        public WelcomeViewModel()
        {
            CloseCommand = new RelayCommand(() => Close());
        }

        public static void Close()
        {
            var window = System.Windows.Application.Current.Windows.OfType<WelcomeView>().FirstOrDefault();

            if (window != null)
                window.Close();
        }
    }
}
