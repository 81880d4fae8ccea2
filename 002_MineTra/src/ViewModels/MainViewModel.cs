/*
 * Holds the main window's language and temperature-unit choices and stores each in
 * Settings.Default. The constructor caches the brand service, builds both choice lists and selects
 * the stored values, writing defaults first when nothing is stored. Changing the language saves it
 * and asks for a restart. Changing the unit saves only when its text differs from the stored text.
 * The class also implements ITemperatureService, so other code can select a unit by its text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using MineTra.Properties;
using MineTra.Services;
using GalaSoft.MvvmLight;
using CommonServiceLocator;

namespace MineTra.ViewModels
{
    public class MainViewModel : ViewModelBase, ITemperatureService
    {
        /// <summary>
        /// Cached once in the constructor and used for Title and for the restart prompt.
        /// </summary>
        IBrandService m_BrandService;

        CultureInfo m_SelectedLanguage;

        TemperatureUnit m_SelectedTemperatureUnit;

        public string Title
        {
            get { return m_BrandService.ApplicationTitle; }
        }

        public List<CultureInfo> Languages { get; private set; }

        public CultureInfo SelectedLanguage
        {
            get { return m_SelectedLanguage; }
            set
            {
                // Set returns true only when the value changes. The check below skips saving and
                // prompting when the culture equals the stored language, which is the case for the
                // startup selection, so no prompt appears on launch.
                if (Set(() => SelectedLanguage, ref m_SelectedLanguage, value))
                {
                    if (Settings.Default.Language == SelectedLanguage.TwoLetterISOLanguageName)
                        return;

                    UpdateLanguage();
                }
            }
        }

        public List<TemperatureUnit> TemperatureUnits { get; private set; }

        public TemperatureUnit SelectedTemperatureUnit
        {
            get { return m_SelectedTemperatureUnit; }
            set
            {
                if (Set(() => SelectedTemperatureUnit, ref m_SelectedTemperatureUnit, value))
                {
                    UpdateTemperatureUnit();
                }
            }
        }

        public MainViewModel()
        {
            m_BrandService = ServiceLocator.Current.GetInstance<IBrandService>();

            InitializeLanguages();
            InitializeTemperatureUnits();
        }

        void InitializeLanguages()
        {
            var brandService = ServiceLocator.Current.GetInstance<IBrandService>();

            // Only these five cultures are offered; the stored language is not checked against
            // this list.
            Languages = new List<CultureInfo> {
                CultureInfo.GetCultureInfo("en"),
                CultureInfo.GetCultureInfo("sv"),
                CultureInfo.GetCultureInfo("de"),
                CultureInfo.GetCultureInfo("fr"),
                CultureInfo.GetCultureInfo("it")
            };

            // A default is applied only when no language is stored. The "Peltador" brand starts in
            // Italian, all others in English.
            if (String.IsNullOrEmpty(Settings.Default.Language))
            {
                Settings.Default.Language = "en";
                if(brandService.BrandName == "Peltador")
                {
                    Settings.Default.Language = "it";
                }
            }

           
            SelectedLanguage = CultureInfo.GetCultureInfo(Settings.Default.Language);

            // This assignment carries an equal culture, so Set reports no change. If the stored
            // value were "en-US", the first assignment would compare its two-letter code "en" with
            // "en-US", rewrite the setting to "en" and show the restart prompt.
            SelectedLanguage = CultureInfo.GetCultureInfo(Settings.Default.Language);
        }

        void InitializeTemperatureUnits()
        {
            // An empty stored unit becomes Kelvin's text before the stored unit is selected.
            if (String.IsNullOrEmpty(Settings.Default.CurrentTemperatureUnit))
                Settings.Default.CurrentTemperatureUnit = TemperatureUnit.K.ToString();

            TemperatureUnits = new List<TemperatureUnit> { TemperatureUnit.K, TemperatureUnit.C, TemperatureUnit.F };
            SelectedTemperatureUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
        }

        private void UpdateLanguage()
        {
            // Only the two-letter code is stored, so any region part of the culture is dropped.
            Settings.Default.Language = SelectedLanguage.TwoLetterISOLanguageName;
            Settings.Default.Save();

            // The new language applies only after a restart, and the prompt names the brand's
            // title.
            MessageBox.Show(string.Format(My.Resources.Resources.LanguageChangedRestartPrompt, m_BrandService.ApplicationTitle));
        }

        private void UpdateTemperatureUnit()
        {
            // When a unit is selected at startup from the stored text, this comparison matches and
            // nothing is written.
            if (Settings.Default.CurrentTemperatureUnit == SelectedTemperatureUnit.ToString())
                return;

            Settings.Default.CurrentTemperatureUnit = SelectedTemperatureUnit.ToString();
            Settings.Default.Save();
        }

        protected virtual bool SelectTemperature(string unit)
        {
            // Matching is by ToString text, and no match yields the default unit (Kelvin). The
            // method always returns true.
            TemperatureUnit selectedUnit = default(TemperatureUnit);

            selectedUnit = TemperatureUnits.FirstOrDefault(currentUnit => currentUnit.ToString() == unit);
            SelectedTemperatureUnit = selectedUnit;

            return true;
        }

        /// <summary>
        /// The explicit interface member forwards to the protected virtual method, so an override
        /// in a subclass also changes what callers of ITemperatureService get.
        /// </summary>
        bool ITemperatureService.SelectTemperature(string unit)
        {
            return SelectTemperature(unit);
        }
    }
}
