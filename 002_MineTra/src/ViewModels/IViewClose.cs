/*
 * View-model contract: raise RequestClose to ask for closing, and OnWindowClosing may cancel it
 * through e.Cancel.
 */
namespace MineTra.ViewModels
{
    using System;
    using System.ComponentModel;

    public interface IViewClose
    {
        event EventHandler RequestClose;

        void OnWindowClosing(object sender, CancelEventArgs e);

        void OnWindowClosed(object sender, EventArgs e);
    }
}
