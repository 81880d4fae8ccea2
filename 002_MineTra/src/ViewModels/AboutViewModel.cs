/*
 * Fills the About view's labels. At design time only Description gets placeholder text. At runtime
 * the constructor reads the brand service and the entry assembly's attributes once. The setters
 * raise no change notification, so values changed later do not reach the view.
 */
using System;
using System.Reflection;
using MineTra.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using MineTra.Utilities;
using MineTra.TextResources;

namespace MineTra.ViewModels
{
    public class AboutViewModel : ViewModelBase
    {
        public string Title { get; set; }
        public string Product { get; set; }
        public string Version { get; set; }
        public string Copyright { get; set; }
        public string Company { get; set; }
        public string Description { get; set; }
        public string ConfigurationKitVersion { get; set; }

        public AboutViewModel()
        {
            if (this.IsInDesignMode)
            {
                Description = "At runtime, the labels' text will be replaced with the application's assembly information. Customize the application's assembly information for each brand.";
            }
            else
            {
                var brandService = ServiceLocator.Current.GetInstance<IBrandService>();
                var assemblyInfo = new AssemblyInfoResolver(Assembly.GetEntryAssembly());

                Title = string.Format(Texts.AboutView_Title, brandService.ApplicationTitle);
                Product = assemblyInfo.Product;
                Version = assemblyInfo.AssemblyVersion.ToString();
                if (Product != "Evomini Configurator")
                {
                    Copyright = assemblyInfo.Copyright;
                }
                else
                    Copyright = "";
                Company = assemblyInfo.Company;
                Description = assemblyInfo.Description;
                // The kit version is read from a label on the shared FormCommunication form,
                // together with Module1.ComPortNameText, so it shows whatever those hold when this
                // view model is built.
                ConfigurationKitVersion = string.Format(Texts.AboutView_ConfigurationKitVersionText, FormCommunication.Default.LabelVersionConfigurationKit.Text, Module1.ComPortNameText);
            }

        }
    }
}
