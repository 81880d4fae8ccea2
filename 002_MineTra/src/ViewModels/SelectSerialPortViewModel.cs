/*
 * Lists the serial ports returned by Icon.GetPortNames for fixed arguments and lets the user pick
 * one. A 250 ms timer rescans on a thread-pool thread and applies the result on the UI dispatcher.
 * The view must call OnWindowClosing or the closing command to stop it. Picking a port stores it
 * in IAppSettings, optionally tests it, then raises RequestClose so the view closes itself.
 */
using MineTra.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using MineTra.Utilities;
using System.Windows.Forms;

namespace MineTra.ViewModels
{
    public class SelectSerialPortViewModel : IViewClose, INotifyPropertyChanged
    {
        IAppSettings AppSettings;

        /// <summary>
        /// Starts true, so the empty-list state shows until a scan finds a port. The setter raises
        /// PropertyChanged only when the value actually changes.
        /// </summary>
        bool m_NoSerialPorts = true;

        System.Timers.Timer tmr;

        public ICommand WindowClosingCommand { get; private set; }

        public ObservableCollection<string> SerialPorts { get; private set; }

        public bool NoSerialPorts
        {
            get { return m_NoSerialPorts; }
            private set
            {
                if (value != m_NoSerialPorts)
                {
                    m_NoSerialPorts = value;

                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("NoSerialPorts"));
                }
            }
        }

        /// <summary>
        /// Defaults to true; the hosting view overwrites it with its own flag when attached.
        /// </summary>
        public bool PerformConnectionTest { get; set; } = true;

        public ICommand SelectSerialPortCommand { get; private set; }

        public event EventHandler RequestClose;
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnWindowClosing(object sender, CancelEventArgs e)
        {
            if (tmr != null)
                tmr.Stop();
        }

        public void OnWindowClosed(object sender, EventArgs e)
        {
        }

        public SelectSerialPortViewModel()
        {
            AppSettings = ServiceLocator.Current.GetInstance<IAppSettings>();

            SerialPorts = new ObservableCollection<string>();

            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the list
            // update is sent to the UI dispatcher.
            tmr = new System.Timers.Timer(250);
            tmr.Elapsed += new System.Timers.ElapsedEventHandler((s, e) =>
            {
                UpdateSerialList();
            });
            tmr.Start();

            SelectSerialPortCommand = new RelayCommand<string>(SelectSerialPort);
            WindowClosingCommand = new RelayCommand(() =>
            {
                if (tmr != null)
                    tmr.Stop();
            });

            // A first scan runs at once, so the list is filled before the first tick.
            UpdateSerialList();
        }

        private void UpdateSerialList()
        {
            var ports = Icon.GetPortNames(true, 0x0403, 0x6001);

            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The list is synced rather than cleared and refilled, so ports that stay present
                // keep their entries and position. The ToList copy lets entries be removed while
                // iterating.
                foreach (var port in SerialPorts.ToList())
                    if (!ports.Contains(port))
                        SerialPorts.Remove(port);

                foreach (var port in ports)
                    if (!SerialPorts.Contains(port))
                        SerialPorts.Add(port);

                // Computed after both passes, so it reflects the synced list.
                NoSerialPorts = SerialPorts.Count == 0;
            }));
        }

        private void SelectSerialPort(string port)
        {
            AppSettings.ManualSerialPort = port;

            // The port is stored before the test runs. A port that gives no response therefore
            // stays saved, and the window still closes; the message box only warns.
            if (PerformConnectionTest && Icon.QueryVersion(port, 6) == null)
                System.Windows.Forms.MessageBox.Show("No response from ICON", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            if (RequestClose != null)
                RequestClose(this, new EventArgs());
        }
    }
}
