/*
 * Backs the welcome screen's three project choices. Reading and opening a project call actions
 * that the host assigns, and the welcome window closes only when the action returns true. A new
 * project makes the enclosing NavigationWindow navigate to a TransmittersView and passes
 * CreateProjectAction to it, so the pick made there completes the flow. Commands whose action is
 * unset do nothing.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using MineTra.Extensions;
using MineTra.Views;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows.Navigation;
using System;
using CommonServiceLocator;
using System.Windows;

namespace MineTra.ViewModels
{
    public class ProjectViewModel : ViewModelBase
    {
        public Func<Task<bool>> ReadProjectAction { get; set; }

        public Func<TransmitterViewModel, bool> CreateProjectAction { get; set; }

        public Func<bool> OpenProjectAction { get; set; }

        public ICommand ReadProjectCommand { get; private set; }

        public ICommand NewProjectCommand { get; private set; }

        public ICommand OpenProjectCommand { get; private set; }

        public ProjectViewModel()
        {
            ReadProjectCommand = new RelayCommand(ReadProject);
            NewProjectCommand = new RelayCommand<UIElement>(CreateProject);
            OpenProjectCommand = new RelayCommand(OpenProject);
        }

        /// <summary>
        /// The action's Task is awaited, and the welcome window is closed after it completes, on
        /// the captured context.
        /// </summary>
        private async void ReadProject()
        {
            if (ReadProjectAction == null)
                return;

            var success = await ReadProjectAction();
            if (success)
                WelcomeViewModel.Close();
        }

        private void CreateProject(UIElement element)
        {
            // The element is the command parameter; with no NavigationWindow above it, nothing
            // happens.
            var window = element.FindAncestor<NavigationWindow>();
            if (window == null)
                return;

            var transmitters = new TransmittersView();
            // The view must set its DataContext to a TransmittersViewModel, or this cast throws.
            // The action is copied now, so later changes to CreateProjectAction here do not reach
            // that view model.
            var viewModel = (TransmittersViewModel)transmitters.DataContext;
            viewModel.CreateProjectAction = CreateProjectAction;
            window.Navigate(transmitters);
        }

        private void OpenProject()
        {
            if (OpenProjectAction == null)
                return;

            var success = OpenProjectAction();
            if (success)
                WelcomeViewModel.Close();
        }
    }
}
