/*
 * Lets the user pick a transmitter type for a new project. The constructor wraps each transmitter
 * from ITransmitterService that supports new projects in a TransmitterViewModel. That wrapper is
 * read-only and exposes the transmitter's fields, resolved types and a lazily loaded image.
 * Picking one runs CreateProjectAction, which ProjectViewModel sets before navigating here, and
 * closes the welcome window on success. Going back uses the enclosing page's navigation history.
 */
using MineTra.Services;
using MineTra.Transmitters;
using MineTra.Extensions;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CommonServiceLocator;

namespace MineTra.ViewModels
{
    public class TransmittersViewModel : ViewModelBase
    {
        TransmitterViewModel m_SelectedTransmitter;

        public TransmittersViewModel()
        {
            var brandService = ServiceLocator.Current.GetInstance<IBrandService>();
            var transmitterService = ServiceLocator.Current.GetInstance<ITransmitterService>();

            CreateProjectCommand = new RelayCommand<TransmitterViewModel>(CreateProject);
            GoBackCommand = new RelayCommand<UIElement>(GoBack);

            // The list is built once, keeps the service's order and is not sorted by Priority
            // here.
            Transmitters = new List<TransmitterViewModel>(transmitterService.Transmitters.Where(transmitter => transmitter.IsNewProjectSupported).Select(transmitter => new TransmitterViewModel(transmitter)));
        }

        public List<TransmitterViewModel> Transmitters { get; private set; }

        public TransmitterViewModel SelectedTransmitter
        {
            get { return m_SelectedTransmitter; }
            set { Set(() => SelectedTransmitter, ref m_SelectedTransmitter, value); }
        }

        public Func<TransmitterViewModel, bool> CreateProjectAction { get; set; }

        public ICommand CreateProjectCommand { get; private set; }

        public ICommand GoBackCommand { get; private set; }

        /// <summary>
        /// With no action set the command does nothing. A false result leaves the welcome window
        /// open.
        /// </summary>
        private void CreateProject(TransmitterViewModel transmitter)
        {
            if (CreateProjectAction == null)
                return;

            var success = CreateProjectAction(transmitter);
            if (success)
                WelcomeViewModel.Close();
        }

        private void GoBack(UIElement element)
        {
            // Does nothing when there is no Page above the element or when its navigation history
            // is empty.
            var page = element.FindAncestor<Page>();
            if (page == null)
                return;

            if (page.NavigationService.CanGoBack)
                page.NavigationService.GoBack();
        }
    }

    /// <summary>
    /// Read-only wrapper: every property reads through to the transmitter on each access, except
    /// the image, which is cached.
    /// </summary>
    public class TransmitterViewModel
    {
        Transmitter m_Transmitter;
        ImageSource m_ImageSource;

        public TransmitterViewModel(Transmitter transmitter)
        {
            m_Transmitter = transmitter;
        }

        public ExternalConfigSoftware? ExternalSoftware
        {
            get { return m_Transmitter.ExternalSoftware; }
        }

        public Type Type
        {
            // Resolved on every read from the stored name. Type.GetType returns null when the name
            // cannot be found, and types outside this assembly and the core library need an
            // assembly-qualified name.
            get { return Type.GetType(m_Transmitter.Type); }
        }

        public Type ControlType
        {
            get { return Type.GetType(m_Transmitter.ControlType); }
        }

        public string Name
        {
            get { return m_Transmitter.Name; }
        }

        public string DisplayName
        {
            get { return m_Transmitter.DisplayName; }
        }

        public string DeviceId
        {
            get { return m_Transmitter.DeviceId; }
        }

        public bool IsNewProjectSupported
        {
            get { return m_Transmitter.IsNewProjectSupported; }
        }

        public Int16 Priority
        {
            get { return m_Transmitter.Priority; }
        }

        public ImageSource Image
        {
            get
            {
                // Built on first read and kept, so each wrapper creates its BitmapImage once.
                if (m_ImageSource == null)
                    m_ImageSource = new BitmapImage(m_Transmitter.ImageUri);

                return m_ImageSource;
            }
        }
    }
}
