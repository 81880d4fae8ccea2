/*
 * Checks the program's shell against the transmitter catalogue that ships beside the tests.
 * FolderCatalogue deserializes every XML entry from that folder and hands the list to
 * TransmitterService, so lookups by device answer and by name run over the same data the program
 * reads. The catalogue tests resolve each entry's type names in the program assembly and build the
 * named form around a new transmitter. The static constructor points the service locator at the
 * shared SimpleIoc container and registers the brand service before any test reaches code that
 * asks for it. Other tests cover assembly information, embedded texts and the generation dialog's
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using MineTra;
using MineTra.Services;
using MineTra.Transmitters;
using MineTra.TextResources;
using MineTra.Utilities;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The shell of the program: the base of the transmitter forms, the assembly information, the
    /// transmitter catalogue and the small dialogs of the main view.
    /// </summary>
    public class ShellTests
    {
        /// <summary>
        /// Every type named by a catalogue entry is looked up here by full name, so a name found in
        /// no other place than another assembly resolves to null.
        /// </summary>
        static readonly Assembly Program = typeof(FormTransmitter).Assembly;

        /// <summary>
        /// Runs once, before the first test of the class, so each test can build forms that take
        /// the brand service from the locator.
        /// </summary>
        static ShellTests()
        {
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default);
            // SimpleIoc.Default is shared by the whole process, and other test classes register
            // the same service, so it is registered only when it is still missing.
            if (!GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<IBrandService>())
                GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IBrandService, BrandService>();
        }

        static string CatalogueFolder
        {
            get
            {
                // CodeBase is a file URI, and LocalPath turns it into a plain path; the
                // Configurations/Transmitters folder must be copied into the test output beside
                // the assembly.
                string dir = Path.GetDirectoryName(new Uri(typeof(ShellTests).Assembly.CodeBase).LocalPath);
                return Path.Combine(dir, "Configurations", "Transmitters");
            }
        }

        /// <summary>The catalogue as the program reads it, from the folder copied beside the tests.</summary>
        class FolderCatalogue : TransmitterService
        {
            /// <summary>
            /// Filled once in the constructor and never changed, so each test that builds a
            /// catalogue reads the files again.
            /// </summary>
            readonly List<Transmitter> m_List = new List<Transmitter>();

            public FolderCatalogue()
            {
                var serializer = new XmlSerializer(typeof(Transmitter));
                // Sorting the paths keeps the entry order the same from run to run. Every matching
                // file must hold one Transmitter, and a file XmlSerializer cannot read makes the
                // constructor throw InvalidOperationException.
                foreach (string file in Directory.GetFiles(CatalogueFolder, "*.xml").OrderBy(f => f))
                    using (var stream = File.OpenRead(file))
                        m_List.Add((Transmitter)serializer.Deserialize(stream));
            }

            /// <summary>
            /// Overriding the protected source lets the base class's lookups, reached through
            /// ITransmitterService, run over the folder's list.
            /// </summary>
            protected override IEnumerable<Transmitter> Transmitters => m_List;
        }

        [Fact]
        public void AssemblyInfoResolverReadsTheAssemblyAttributesAndVersion()
        {
            // Each attribute the assembly lacks is expected as an empty string rather than null,
            // which is why every expected value falls back with ?? "".
            var info = new AssemblyInfoResolver(Program);
            Assert.Equal(Program.GetName().Version, info.AssemblyVersion);
            Assert.Equal(Program.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "", info.Product);
            Assert.Equal(Program.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "", info.Company);
            Assert.Equal(Program.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? "", info.Copyright);
            Assert.Equal(Program.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description ?? "", info.Description);
        }

        [Fact]
        public void TextClassesReadTheirEmbeddedTexts()
        {
            // These values come from the embedded text resources, so a changed resource text fails
            // here.
            Assert.Equal("MineTra", BrandTexts.ApplicationTitle);
            Assert.Equal("Symeza", BrandTexts.BrandName);
            Assert.Equal("Read transmitter", CommandTexts.Read);
            Assert.Equal("About MineTra", string.Format(Texts.AboutView_Title, BrandTexts.ApplicationTitle));
        }

        [Fact]
        public void TransmitterFormIsAChildControlWithAnEmptyFileNameAndClosesWithSave()
        {
            using (var form = new FormTransmitter())
            {
                // The form must be a non-top-level ControlValidated, because the other tests add
                // it to a Panel, and a top-level form cannot be added.
                Assert.IsAssignableFrom<ControlValidated>(form);
                Assert.False(form.TopLevel);
                // A new form gives an empty name rather than null.
                Assert.Equal(string.Empty, form.FileName);
                form.FileName = "project.mtr";
                Assert.Equal("project.mtr", form.FileName);
                // A form that asks nothing closes and asks the host to save (true).
                Assert.True(form.Close());
            }
        }

        [Fact]
        public void EveryCatalogueEntryNamesARealTransmitterAndItsForm()
        {
            // The list is read through the interface, because the class exposes Transmitters only
            // as a protected member.
            var entries = new FolderCatalogue() as ITransmitterService;
            Assert.NotEmpty(entries.Transmitters);
            // Only entries without ExternalSoftware are expected to name types in this assembly.
            foreach (var entry in entries.Transmitters.Where(t => !t.ExternalSoftware.HasValue))
            {
                // Assembly.GetType(string) returns null rather than throwing, so the asserts below
                // carry the entry's name and type in their messages.
                Type transmitterType = Program.GetType(entry.Type);
                Type formType = Program.GetType(entry.ControlType);
                Assert.True(transmitterType != null, entry.Name + ": " + entry.Type);
                Assert.True(formType != null, entry.Name + ": " + entry.ControlType);
                Assert.True(typeof(TransmitterBase).IsAssignableFrom(transmitterType), entry.Type);
                Assert.True(typeof(FormTransmitter).IsAssignableFrom(formType), entry.ControlType);
                // Forms are built by Activator with the transmitter as their only argument, so
                // each form needs a constructor that takes exactly that transmitter type.
                Assert.True(formType.GetConstructor(new[] { transmitterType }) != null, entry.ControlType + "(" + entry.Type + ")");
                Assert.True(File.Exists(Path.Combine(CatalogueFolder, entry.ImageName)), entry.ImageName);
            }
        }

        /// <summary>
        /// Form220 takes the temperature unit from the WPF main window while it is built, which Mono
        /// cannot load, and Form_1601 is hosted by the SC1504 tests; both are left out here.
        /// </summary>
        [Fact]
        public void EveryCatalogueFormIsBuiltForItsTransmitterAndCanBeHostedAsAChildControl()
        {
            var entries = (ITransmitterService)new FolderCatalogue();
            // Each entry left in runs in its own Panel, and both the Panel and the form are
            // disposed at the end of each pass.
            foreach (var entry in entries.Transmitters.Where(t => !t.ExternalSoftware.HasValue && t.ControlType != "MineTra.Form_1601" && t.ControlType != "MineTra.Form220"))
            {
                // Each transmitter type is built with the entry's DisplayName as its one
                // constructor argument.
                var transmitter = (TransmitterBase)Activator.CreateInstance(Program.GetType(entry.Type), entry.DisplayName);
                using (var host = new Panel())
                using (var form = (ControlValidated)Activator.CreateInstance(Program.GetType(entry.ControlType), transmitter))
                {
                    // Adding the form to the panel sets its Parent, which is asserted below; Dock
                    // is set after it is hosted.
                    host.Controls.Add(form);
                    form.Dock = DockStyle.Fill;
                    // Some forms build the transmitter from their fields when it is read, so only its type is kept.
                    Assert.IsType(transmitter.GetType(), ((FormTransmitter)form).Transmitter);
                    Assert.Same(host, form.Parent);
                }
            }
        }

        /// <summary>
        /// The device answer starts with the entry's id: a plain id, a second generation, an answer
        /// longer than the id, a space-padded identity, a 201.
        /// </summary>
        [Theory]
        [InlineData("IPAQ_C/R230", "C/R230")]
        [InlineData("G2_IPAQ_C/R330", "C/R330_G2")]
        [InlineData("70C520S2xx", "C520")]
        [InlineData("MINIPAQ   ", "MinIPAQ")]
        [InlineData("201 OEM 01", "OEM 201")]
        public void DeviceAnswersFindTheirCatalogueEntry(string deviceId, string name)
        {
            var catalogue = (ITransmitterService)new FolderCatalogue();
            // The null-conditional turns an unmatched answer into a null name, so the assert
            // reports the expected entry instead of throwing. For example, "G2_IPAQ_C/R330" must
            // find "C/R330_G2".
            Assert.Equal(name, catalogue.GetTransmitterByDeviceId(deviceId)?.Name);
            // The lookup by name takes no null check, so it must find the entry.
            Assert.Equal(name, catalogue.GetTransmitterByName(name).Name);
        }

        [Fact]
        public void SelectGenerationAnswersOkForTheFirstAndNoForTheSecondGeneration()
        {
            using (var form = new FormSelectGeneration_330())
            {
                // Buttons are keyed by control name, so a missing name throws KeyNotFoundException
                // and two buttons with one name make ToDictionary throw.
                var buttons = form.Controls.OfType<Button>().ToDictionary(b => b.Name, b => b.DialogResult);
                Assert.Equal(DialogResult.OK, buttons["ButtonFirstGeneration"]);
                Assert.Equal(DialogResult.No, buttons["ButtonSecondGeneration"]);
                Assert.Equal(DialogResult.Cancel, buttons["ButtonCancel"]);
            }
        }
    }
}
