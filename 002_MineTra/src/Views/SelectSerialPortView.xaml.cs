/*
 * A window that hosts a SelectSerialPortViewModel and closes when it raises RequestClose. The
 * PerformConnectionTest flag is kept on the window and passed to the attached view model, whether
 * it is set before or after the DataContext arrives. Closing is forwarded to the view model so it
 * can stop polling.
 */
using MineTra.ViewModels;
using System;
using System.Windows;

namespace MineTra.Views
{
    public partial class SelectSerialPortView : Window
    {
        private SelectSerialPortViewModel vm;

        public bool PerformConnectionTest
        {
            get { return _PerformConnectionTest; }
            set
            {
                _PerformConnectionTest = value;
                if (vm != null)
                    vm.PerformConnectionTest = value;
            }
        }
        private bool _PerformConnectionTest = true;

        public SelectSerialPortView()
        {
            // Subscribed before InitializeComponent so that a DataContext assigned in XAML is also
            // caught.
            this.DataContextChanged += SelectSerialPortView_DataContextChanged;

            InitializeComponent();
        }

        private void SelectSerialPortView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old view model is detached so it can no longer close this window after being
            // replaced.
            if (e.OldValue is IViewClose iviewClose)
            {
                vm = null;
                iviewClose.RequestClose -= Vm_RequestClose;
            }

            if (e.NewValue is IViewClose iview)
            {
                // Any IViewClose attached here must be a SelectSerialPortViewModel, or the cast
                // throws.
                vm = (SelectSerialPortViewModel)e.NewValue;
                if (vm != null)
                    vm.PerformConnectionTest = PerformConnectionTest;
                iview.RequestClose += Vm_RequestClose;
            }
        }

        private void Vm_RequestClose(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The DataContext must be null or an IViewClose. The view model is told first, so its
        /// timer stops before the window goes.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            ((IViewClose)this.DataContext)?.OnWindowClosing(this, e);
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Unsubscribes so the view model no longer holds a handler pointing at the closed
            // window.
            if (this.DataContext != null)
            {
                ((IViewClose)this.DataContext).RequestClose -= Vm_RequestClose;
                ((IViewClose)this.DataContext)?.OnWindowClosed(this, e);
            }
            base.OnClosed(e);
        }
    }
}
