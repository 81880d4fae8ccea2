/*
 * Main ribbon window that holds at most one transmitter configuration control in m_Host and runs
 * every project action from its command handlers. Reading a device connects through the shared
 * FormCommunication, waits for Module1.ConnectedDeviceText to hold a device id, and maps that id
 * to a Transmitter entry. It then builds the matching TransmitterBase by reflection, polls it
 * until it stops returning Wait, and shows it; writing uses the same connect step and then
 * family-specific checks. Static fields in Module1 and ModuleMicoPAQ carry device text and names
 * between these steps. A new control is shown only after HideTransmitter succeeds, and
 * ReportProgress enables or disables the window around each long operation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using MineTra._330;
using MineTra.Properties;
using MineTra.Services;
using MineTra.Transmitters;
using MineTra.Utilities;
using MineTra.ViewModels;
using CommonServiceLocator;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace MineTra.Views
{

	public partial class MainView : Microsoft.Windows.Controls.Ribbon.RibbonWindow, IProgressService
	{
		/// <summary>
		/// Command id passed to FormParameter.Default.ReadUserDevice when the SIL write path asks
		/// the device for its password.
		/// </summary>
		public const int ButtonCheckPasswordId = 488;

		/// <summary>
		/// Command id passed to FormParameter.Default.ReadFactoryDevice when the SIL write path
		/// reads the factory text that the SIL predicate checks.
		/// </summary>
		public const int ButtonCheckId = 6;

		/// <summary>
		/// Budget in milliseconds for each read, write or reply-polling phase. With the 1200 ms
		/// TaskDelay between polls, one phase allows about 30 polls before it ends as ErrorState.
		/// </summary>
		private const int TaskTimeout = 35000;

		/// <summary>
		/// Help language tried when no help file exists for the language chosen in Settings.
		/// </summary>
		private const string DefaultFallbackLanguage = "en";

		/// <summary>
		/// Budget in milliseconds for the device text to appear after connecting; ConnectAsync
		/// shows how many checks this allows.
		/// </summary>
		private const int ConnectTaskTimeout = 3500;

		/// <summary>
		/// Pause in milliseconds between two polls in every wait loop. It is also the one-off extra
		/// wait used when Module1.StartDelay is set.
		/// </summary>
		private const int TaskDelay = 1200;

		/// <summary>
		/// Welcome dialog opened by NewProject. It is non-null only while open, so
		/// OnLocationChanged and ReportProgress use a null check to decide whether to touch it.
		/// </summary>
		private WelcomeView m_WelcomeDialog;

		/// <summary>
		/// Brand service resolved once in the constructor. Its BrandName picks the file filters,
		/// the generation dialog handling and the external program paths.
		/// </summary>
		private IBrandService m_BrandService;

		/// <summary>
		/// Password read back from the device in WriteSILSupportedTransmitterAsync and compared
		/// with FormPassword.
		/// </summary>
		private string m_DevicePassword;

		/// <summary>
		/// Guard set while PrintProject shows its dialog, so a repeated print command does nothing
		/// in the meantime.
		/// </summary>
		private bool m_IsPrinting;

		public MainView()
		{
			// The UI culture is set before InitializeComponent so the window and the resource
			// class load text in the chosen language. An empty setting keeps the system culture.
			if (!string.IsNullOrEmpty(Settings.Default.Language))
			{
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(Settings.Default.Language);
                My.Resources.Resources.Culture = Thread.CurrentThread.CurrentUICulture;
            }
			// Another process with the same name means a second instance is running; the user is
			// told and this window is closed through Exit.
			string processName = Process.GetCurrentProcess().ProcessName;
			if (Process.GetProcessesByName(processName).Length > 1)
			{
                MessageBox.Show(My.Resources.Resources.AppAlreadyRunning);
				Exit();
			}
			InitializeComponent();
			m_BrandService = ServiceLocator.Current.GetInstance<IBrandService>();
			base.Loaded += OnLoaded;
			base.LocationChanged += OnLocationChanged;
			// Before any project exists, the status reads Ready and the window is enabled.
			ReportReady();
			// Showing and at once hiding the shared communication form means it has been created
			// and shown once before any connect call uses it, while it stays out of sight.
			FormCommunication.Default.Show();
			FormCommunication.Default.Hide();
		}

		/// <summary>
		/// Set by other code. WriteSILSupportedTransmitterAsync compares it with whether the device
		/// reports SIL, to decide whether to write, ask or refuse.
		/// </summary>
		public bool FormSIL { get; set; }

		/// <summary>
		/// Expected password: a write through WriteSILSupportedTransmitterAsync goes ahead only
		/// when the password read from the device equals this string.
		/// </summary>
		public string FormPassword { get; set; }
		/// <summary>
		/// The control hosted in m_Host, or null when there is no host, no child, or the child is
		/// not a FormTransmitter.
		/// </summary>
		private FormTransmitter CurrentTransmitterControl
		{
			get
			{
				if (m_Host == null)
				{
					return null;
				}
                object child = m_Host.Child;
                return ((child as FormTransmitter));
			}
		}

		/// <summary>
		/// True when a FormTransmitter is hosted; the Close and Print commands depend on it.
		/// </summary>
		private bool IsTransmitterCreated => CurrentTransmitterControl != null;

		private void OnLocationChanged(object sender, EventArgs e)
		{
			// Keeps the welcome dialog centred on this window as it moves. For example, Left 100,
			// Width 1000 and a dialog Width of 400 give the dialog a Left of 100 + (1000 - 400) /
			// 2 = 400.
			if (m_WelcomeDialog != null)
			{
				m_WelcomeDialog.Left = base.Left + (base.Width - m_WelcomeDialog.Width) / 2.0;
				m_WelcomeDialog.Top = base.Top + (base.Height - m_WelcomeDialog.Height) / 2.0;
			}
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// The welcome dialog opens as soon as the window has loaded.
			NewProject();
		}

		private void OnWelcomeDialogClosed(object sender, EventArgs e)
		{
			// Undoes what NewProject did to this window. The field is cleared so later moves and
			// progress updates skip the closed dialog.
			Background = SystemColors.WindowBrush;
			m_Host.Visibility = Visibility.Visible;
			base.IsEnabled = true;
			m_WelcomeDialog = null;
		}

		/// <summary>
		/// Raised by the hosted control when its validation state changes. The requery matters
		/// because Save, Read and Write depend on IsValidationOk. An invalid state shows one of two
		/// messages, depending on Module1.LoggingInProgress, both with isWorking false so the
		/// window stays usable.
		/// </summary>
		private void OnCurrentFormStatusChanged(bool isValidated)
		{
			CommandManager.InvalidateRequerySuggested();
			if (isValidated)
			{
				ReportReady();
			}
			else if (!Module1.LoggingInProgress)
			{
				ReportProgress(My.Resources.Resources.InvalidConfiguration, false);
			}
			else
			{
				ReportProgress(My.Resources.Resources.LoggingInProgress, false);
			}
		}

		/// <summary>
		/// Starts a connection through the shared communication form and waits for
		/// Module1.ConnectedDeviceText to fill, returning false if it stays empty. The text is
		/// cleared first so a value from an earlier connection cannot count as success.
		/// </summary>
		private async Task<bool> ConnectAsync()
		{
			ReportProgress(My.Resources.Resources.Connecting);
			Module1.ConnectedDeviceText = string.Empty;
			FormCommunication.Default.ButtonConnect_Click(this, EventArgs.Empty);
			// Fixed wait before polling starts; the 3500 ms budget below begins only after it.
			await TaskEx.Delay(TaskDelay);
			CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
			// The budget is counted from here. The text is checked at about 0, 1200, 2400 and 3600
			// ms; after the fourth empty check the cancelled token throws, and the catch turns
			// that into false.
			cancellationTokenSource.CancelAfter(ConnectTaskTimeout);
			try
			{
				// Polling runs on the thread pool. Passing the token to Run also cancels the task
				// if it has not started when the budget ends.
				await TaskEx.Run(async () =>
				{
					while (string.IsNullOrEmpty(Module1.ConnectedDeviceText))
					{
						cancellationTokenSource.Token.ThrowIfCancellationRequested();
						await TaskEx.Delay(TaskDelay);
					}
				}, cancellationTokenSource.Token);
			}
			catch (OperationCanceledException)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the configuration of a connected device into a new project, after first closing
		/// the open project (a step the user can cancel). Returns true only when InitReadAsync
		/// reports Done. That includes cases where only a message was shown, so true does not mean
		/// a control is hosted.
		/// </summary>
		private async Task<bool> ReadProjectAsync()
		{
			if (!HideTransmitter())
			{
				return false;
			}
			// One-off extra pause, cleared after use so later reads skip it.
			if (Module1.StartDelay)
			{
				await TaskEx.Delay(TaskDelay);
				Module1.StartDelay = false;
			}
			try
			{
				if (!await ConnectAsync())
				{
					DisconnectTransmitter();
					MessageBox.Show(My.Resources.Resources.ErrorCommunication);
					return false;
				}
				CommunicationStatus communicationStatus = await InitReadAsync();
				switch (communicationStatus)
				{
				case CommunicationStatus.Done:
					return true;
				// InitReadAsync has already shown its own message for WrongTransmitterConnected,
				// so only other failures show the generic communication error here.
				case CommunicationStatus.WrongTransmitterConnected:
					break;
				default:
					MessageBox.Show(My.Resources.Resources.ErrorCommunication);
					break;
				}
				DisconnectTransmitter();
				return false;
			}
			finally
			{
				// Runs on every exit path, so the window is re-enabled and the status reset even
				// after an exception.
				ReportReady();
			}
		}

		/// <summary>
		/// Turns the device text into a read operation. The 201 names are cleared first so a failed
		/// read leaves no stale 201 identity. Three plain text markers are handled before any
		/// lookup: two end with only a message and return Done so the caller adds no error, and the
		/// third returns WrongTransmitterConnected.
		/// </summary>
		private async Task<CommunicationStatus> InitReadAsync()
		{
			ModuleMicoPAQ.Connected201Name = "";
			ModuleMicoPAQ.Connected201Type = "";
			string text = Module1.ConnectedDeviceText;
			if (string.IsNullOrEmpty(text))
			{
				return CommunicationStatus.ErrorState;
			}
			switch (text.Trim())
			{
			case "NONE":
				MessageBox.Show(My.Resources.Resources.NoTransmitter);
				return CommunicationStatus.Done;
			case "Unknown":
				MessageBox.Show(My.Resources.Resources.UnknownTransmitter + Environment.NewLine + My.Resources.Resources.ConnectICONDevice);
				return CommunicationStatus.Done;
			case "Not defined":
				MessageBox.Show(My.Resources.Resources.UpdateMineTra);
				return CommunicationStatus.WrongTransmitterConnected;
			}
			// Any other text is treated as a device id; an id with no Transmitter entry
			// disconnects and stops.
			Transmitter transmitterByDeviceId = ServiceLocator.Current.GetInstance<ITransmitterService>().GetTransmitterByDeviceId(text);
			if (transmitterByDeviceId == null)
			{
				DisconnectTransmitter();
				MessageBox.Show(My.Resources.Resources.UnknownTransmitter);
				return CommunicationStatus.WrongTransmitterConnected;
			}
			// Transmitters with a PrivateLabelDistr must be supported for the running brand. When
			// Module1.AskForId is set, the id read from the device must also match that
			// distributor.
			if (transmitterByDeviceId.PrivateLabelDistr != null)
			{
				IBrandService instance = ServiceLocator.Current.GetInstance<IBrandService>();
				if (!transmitterByDeviceId.IsThisTransmiiterSupported(instance.BrandName))
				{
					DisconnectTransmitter();
					MessageBox.Show(My.Resources.Resources.UnknownTransmitter);
					return CommunicationStatus.WrongTransmitterConnected;
				}
				string deviceId = "";
				// When AskForId is false the id is not read and ConnectedDeviceText is set to the
				// empty string instead. Either way AskForId is set to true afterwards, so the next
				// read of such a transmitter performs the id check.
				if (Module1.AskForId)
				{
					deviceId = SC1504.Read_1601_IdFromDevice();
					if (deviceId == "")
					{
						DisconnectTransmitter();
						MessageBox.Show(My.Resources.Resources.UnknownTransmitter);
						return CommunicationStatus.ErrorState;
					}
					if (!transmitterByDeviceId.IsThisTransmiiterMatchManufactory(transmitterByDeviceId.PrivateLabelDistr, deviceId))
					{
						DisconnectTransmitter();
						MessageBox.Show(My.Resources.Resources.UnknownTransmitter);
						return CommunicationStatus.WrongTransmitterConnected;
					}
				}
				else
				{
					Module1.ConnectedDeviceText = deviceId;
				}
				Module1.AskForId = true;
			}
			// The version label on the communication form must meet the transmitter's USB
			// requirement. Otherwise the user is told, and Done is returned so no second error
			// appears.
			if (!transmitterByDeviceId.IsUSBVersionSupported(FormCommunication.Default.LabelVersionConfigurationKit.Text))
			{
				MessageBox.Show(My.Resources.Resources.USBrequires);
				return CommunicationStatus.Done;
			}
			// These shared fields are read later; for example, ShowTransmitter falls back to
			// Module1.transmitterName when the read object has no Name.
			Module1.SelectedDeviceText = text;
			Module1.transmitterName = transmitterByDeviceId.Name;
			Module1.DeviceDisplayText = transmitterByDeviceId.DisplayName;
			string name = transmitterByDeviceId.Name;
			// Three listed names are configured by separate external programs. This window hides,
			// and StartExternalSoftware picks the program from the device text.
			if (name == "MinIPAQ" || name == "IPAQ" || name == "ProfIPAQ")
			{
				Hide();
				StartExternalSoftware();
				return CommunicationStatus.Done;
			}
			// Family flags are tested in the order 201, 202, 1601, and anything else uses the
			// generic reader. The 201 branch also records connection type, name and id in
			// ModuleMicoPAQ for that family's code.
			if (transmitterByDeviceId.IsTransmitter201)
			{
				ModuleMicoPAQ.TypeOf201 = transmitterByDeviceId.ConnectionType;
				ModuleMicoPAQ.Connected201Name = transmitterByDeviceId.Name;
				ModuleMicoPAQ.Connected201Type = transmitterByDeviceId.DeviceId;
				return await CreateReadTransmitterAsync_201(Type.GetType(transmitterByDeviceId.Type), transmitterByDeviceId.ProductFamilyName);
			}
			if (transmitterByDeviceId.IsTransmitter202)
			{
				return await CreateRead202TransmitterAsync(Type.GetType(transmitterByDeviceId.Type), transmitterByDeviceId.ProductFamilyName);
			}
			if (transmitterByDeviceId.IsTransmitter1601)
			{
				return await CreateReadTransmitterAsync_1601(Type.GetType(transmitterByDeviceId.Type), transmitterByDeviceId.ProductFamilyName);
			}
			return await CreateReadTransmitterAsync(Type.GetType(transmitterByDeviceId.Type), transmitterByDeviceId.ProductFamilyName);
		}

		/// <summary>
		/// Builds the transmitter through its constructor that takes one string, passing an empty
		/// string, and prepares it for reading before polling starts.
		/// </summary>
		private Task<CommunicationStatus> CreateReadTransmitterAsync(Type transmitterType, string productFamilyName)
		{
			TransmitterBase transmitterBase = (TransmitterBase)Activator.CreateInstance(transmitterType, new object[1] { string.Empty });
			transmitterBase.InitReadFromTransmitter();
			string message = string.Format(My.Resources.Resources.TransmitterFound, productFamilyName);
			ReportProgress($"{message} {My.Resources.Resources.ReadingConfiguration}");
			return TryReadFromTransmitterAsync(transmitterBase);
		}

		/// <summary>
		/// Same steps as CreateReadTransmitterAsync, used for the 1601 family.
		/// </summary>
		private Task<CommunicationStatus> CreateReadTransmitterAsync_1601(Type transmitterType, string productFamilyName)
		{
			TransmitterBase transmitterBase = (TransmitterBase)Activator.CreateInstance(transmitterType, new object[1] { string.Empty });
			transmitterBase.InitReadFromTransmitter();
			string message = string.Format(My.Resources.Resources.TransmitterFound, productFamilyName);
			ReportProgress($"{message} {My.Resources.Resources.ReadingConfiguration}");
			return TryReadFromTransmitterAsync(transmitterBase);
		}

		/// <summary>
		/// Same steps as CreateReadTransmitterAsync, but the progress message names
		/// ModuleMicoPAQ.Connected201Name, which InitReadAsync set just before, instead of the
		/// product family.
		/// </summary>
		private Task<CommunicationStatus> CreateReadTransmitterAsync_201(Type transmitterType, string productFamilyName)
		{
			TransmitterBase transmitterBase = (TransmitterBase)Activator.CreateInstance(transmitterType, new object[1] { string.Empty });
			transmitterBase.InitReadFromTransmitter();
			string message = string.Format(My.Resources.Resources.TransmitterFound, ModuleMicoPAQ.Connected201Name);
			ReportProgress($"{message} {My.Resources.Resources.ReadingConfiguration}");
			return TryReadFromTransmitterAsync(transmitterBase);
		}

		/// <summary>
		/// Polls TryReadFromTransmitter on the thread pool until it returns something other than
		/// Wait. The token is checked after each read, so a result that arrives after the 35000 ms
		/// budget is discarded and ErrorState is returned. Every poll, the last one included, is
		/// followed by a 1200 ms pause.
		/// </summary>
		private async Task<CommunicationStatus> TryReadFromTransmitterAsync(TransmitterBase readTransmitter)
		{
			CommunicationStatus communicationStatus;
			CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
			cancellationTokenSource.CancelAfter(TaskTimeout);
			try
			{
				communicationStatus = await TaskEx.Run(async () =>
				{
					CommunicationStatus status;
					do
					{
						status = readTransmitter.TryReadFromTransmitter();
						cancellationTokenSource.Token.ThrowIfCancellationRequested();
						await TaskEx.Delay(TaskDelay);
					}
					while (status == CommunicationStatus.Wait);
					return status;
				}, cancellationTokenSource.Token);
			}
			catch (OperationCanceledException)
			{
				return CommunicationStatus.ErrorState;
			}
			// Only Done disconnects and shows the result. Other statuses go back to
			// ReadProjectAsync, which disconnects for them.
			if (communicationStatus == CommunicationStatus.Done)
			{
				DisconnectTransmitter();
				ShowTransmitter(readTransmitter);
			}
			return communicationStatus;
		}

		/// <summary>
		/// 202 devices are read in two phases; this prepares the first phase and hands over to
		/// TryRead202FromTransmitterAsync.
		/// </summary>
		private Task<CommunicationStatus> CreateRead202TransmitterAsync(Type transmitterType, string productFamilyName)
		{
			TransmitterBase transmitterBase = (TransmitterBase)Activator.CreateInstance(transmitterType, new object[1] { string.Empty });
			transmitterBase.InitReadFromTransmitter();
			string message = string.Format(My.Resources.Resources.TransmitterFound, productFamilyName);
			ReportProgress($"{message} {My.Resources.Resources.ReadingConfiguration}");
			return TryRead202FromTransmitterAsync(transmitterBase);
		}

		/// <summary>
		/// Runs a first read and, only if it ends Done, a second read through
		/// InitReadMoreFromTransmitter and TryReadMoreFromTransmitter. Each phase is polled with
		/// its own 35000 ms budget, so a full read can take up to about 70 s.
		/// </summary>
		private async Task<CommunicationStatus> TryRead202FromTransmitterAsync(TransmitterBase readTransmitter)
		{
			CommunicationStatus communicationStatus;
			CancellationTokenSource readTokenSource = new CancellationTokenSource();
			readTokenSource.CancelAfter(TaskTimeout);
			try
			{
				communicationStatus = await TaskEx.Run(async () =>
				{
					CommunicationStatus status;
					do
					{
						status = readTransmitter.TryReadFromTransmitter();
						readTokenSource.Token.ThrowIfCancellationRequested();
						await TaskEx.Delay(TaskDelay);
					}
					while (status == CommunicationStatus.Wait);
					return status;
				}, readTokenSource.Token);
			}
			catch (OperationCanceledException)
			{
				return CommunicationStatus.ErrorState;
			}
			if (communicationStatus != CommunicationStatus.Done)
			{
				return communicationStatus;
			}
			// After the second phase, the port is disconnected and the control shown for any
			// status except a timeout, and that status is returned.
			readTransmitter.InitReadMoreFromTransmitter();
			CancellationTokenSource readMoreTokenSource = new CancellationTokenSource();
			readMoreTokenSource.CancelAfter(TaskTimeout);
			try
			{
				communicationStatus = await TaskEx.Run(async () =>
				{
					CommunicationStatus status;
					do
					{
						status = readTransmitter.TryReadMoreFromTransmitter();
						readMoreTokenSource.Token.ThrowIfCancellationRequested();
						await TaskEx.Delay(TaskDelay);
					}
					while (status == CommunicationStatus.Wait);
					return status;
				}, readMoreTokenSource.Token);
			}
			catch (OperationCanceledException)
			{
				return CommunicationStatus.ErrorState;
			}
			DisconnectTransmitter();
			ShowTransmitter(readTransmitter);
			return communicationStatus;
		}

		/// <summary>
		/// Releases the device: the shared form's port is set to the OFF USB entry, its disconnect
		/// handler runs, and its 500 timer is stopped.
		/// </summary>
		private void DisconnectTransmitter()
		{
			FormCommunication.Default.OpenComport("OFF USB", false);
			FormCommunication.Default.ButtonDisConnect_Click(null, null);
			FormCommunication.Default.Timer_500.Enabled = false;
		}

		private void StartExternalSoftware()
		{
			// Maps the trimmed device text to one of the external programs; text that matches no
			// case starts nothing.
			switch (Module1.ConnectedDeviceText.Trim())
			{
			case "IPAQ":
				StartExternalConfigSoftware(ExternalConfigSoftware.IPro);
				break;
			case "MINIPAQ":
				StartExternalConfigSoftware(ExternalConfigSoftware.MinIPAQSoft);
				break;
			case "PROFIPAQ":
				StartExternalConfigSoftware(ExternalConfigSoftware.ProfiSoft);
				break;
			}
		}

		/// <summary>
		/// Writes the open project to the connected device after the user answers Yes. Returns
		/// false if no control is hosted, the user declines, connecting fails, or InitWriteAsync
		/// returns anything but Done. Refusals that already showed their own message come back as
		/// Done, so only real failures bring the generic error.
		/// </summary>
		private async Task<bool> WriteProjectAsync()
		{
			if (CurrentTransmitterControl == null)
			{
				return false;
			}
			if (MessageBox.Show(My.Resources.Resources.WritingContinue, My.Resources.Resources.WritingContinueName, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
			{
				return false;
			}
			CurrentTransmitterControl.ActiveControl = null;
			// The transmitter object is taken once here and used for the whole write.
			TransmitterBase transmitter = CurrentTransmitterControl.Transmitter;
			try
			{
				if (!await ConnectAsync())
				{
					MessageBox.Show(My.Resources.Resources.ErrorCommunication);
					DisconnectTransmitter();
					return false;
				}
				if (await InitWriteAsync(transmitter) != CommunicationStatus.Done)
				{
					DisconnectTransmitter();
					MessageBox.Show(My.Resources.Resources.ErrorCommunication);
					return false;
				}
			}
			finally
			{
				ReportReady();
			}
			return true;
		}

		/// <summary>
		/// Checks that the connected device fits the open project and picks the write path. Each
		/// refusal shows its own message and returns Done, so WriteProjectAsync adds no second
		/// error. Any other status comes from an empty device text or from the write paths
		/// themselves.
		/// </summary>
		private async Task<CommunicationStatus> InitWriteAsync(TransmitterBase writeTransmitter)
		{
			string text = Module1.ConnectedDeviceText;
			if (string.IsNullOrEmpty(text))
			{
				return CommunicationStatus.ErrorState;
			}
			switch (text.Trim())
			{
			case "NONE":
				MessageBox.Show(My.Resources.Resources.NoTransmitter);
				return CommunicationStatus.Done;
			case "Unknown":
				MessageBox.Show(My.Resources.Resources.UnknownTransmitter + Environment.NewLine + My.Resources.Resources.ConnectICONDevice);
				return CommunicationStatus.Done;
			}
			Transmitter transmitterByDeviceId = ServiceLocator.Current.GetInstance<ITransmitterService>().GetTransmitterByDeviceId(text);
			if (transmitterByDeviceId == null)
			{
				MessageBox.Show(My.Resources.Resources.UnknownTransmitter);
				return CommunicationStatus.Done;
			}
			// When the entry names a type, the project's transmitter must be exactly that type; a
			// subclass does not pass.
			if (!string.IsNullOrEmpty(transmitterByDeviceId.Type) && writeTransmitter.GetType() != Type.GetType(transmitterByDeviceId.Type))
			{
				ReportProgress(string.Format(My.Resources.Resources.TransmitterFound, transmitterByDeviceId.ProductFamilyName));
				MessageBox.Show(My.Resources.Resources.WrongTransmitter);
				DisconnectTransmitter();
				return CommunicationStatus.Done;
			}
			if (!transmitterByDeviceId.IsUSBVersionSupported(FormCommunication.Default.LabelVersionConfigurationKit.Text))
			{
				MessageBox.Show(My.Resources.Resources.USBrequires);
				return CommunicationStatus.Done;
			}
			// For the 201 family, an SPI connection writes regardless of name, while other
			// connection types need the project and device names to be equal.
			if (transmitterByDeviceId.IsTransmitter201)
			{
				ModuleMicoPAQ.TypeOf201 = transmitterByDeviceId.ConnectionType;
				if (transmitterByDeviceId.ConnectionType == "SPI")
				{
					return await Write201TransmitterAsync(writeTransmitter, transmitterByDeviceId.ProductFamilyName);
				}
				if (writeTransmitter.Name == transmitterByDeviceId.Name)
				{
					return await Write201TransmitterAsync(writeTransmitter, transmitterByDeviceId.Name);
				}
				MessageBox.Show(My.Resources.Resources.WrongTransmitter);
				DisconnectTransmitter();
				return CommunicationStatus.Done;
			}
			// 1601 devices use the 202 write steps, with the message naming the device rather than
			// its family.
			if (transmitterByDeviceId.IsTransmitter1601)
			{
				ModuleMicoPAQ.TypeOf201 = transmitterByDeviceId.ConnectionType;
				return await Write202TransmitterAsync(writeTransmitter, transmitterByDeviceId.Name);
			}
			// Remaining devices are chosen by name. One name writes directly, several go through
			// Write202TransmitterAsync (two of them also report progress before the call), four
			// need the SIL checks, and any other name is refused.
			switch (transmitterByDeviceId.Name)
			{
			case "C220X":
			{
				string text2 = string.Format(My.Resources.Resources.TransmitterFound, transmitterByDeviceId.ProductFamilyName);
				ReportProgress($"{text2} {My.Resources.Resources.WritingConfiguration}");
				writeTransmitter.InitWriteToTransmitter();
				return await TryWaitForWriteCompleteAsync(writeTransmitter);
			}
			case "C/R330":
			case "C/R330_G2":
			case "C/R230":
			case "C/R310":
			case "C/R450":
			case "TT 33C/R":
			case "TT 33C/R_G2":
				return await Write202TransmitterAsync(writeTransmitter, transmitterByDeviceId.ProductFamilyName);
			case "TT 53C/R":
			case "C/R530":
			{
				string text3 = string.Format(My.Resources.Resources.TransmitterFound, transmitterByDeviceId.ProductFamilyName);
				ReportProgress($"{text3} {My.Resources.Resources.WritingConfiguration}");
				return await Write202TransmitterAsync(writeTransmitter, transmitterByDeviceId.ProductFamilyName);
			}
			case "C/R202":
				return await Write202TransmitterAsync(writeTransmitter, transmitterByDeviceId.ProductFamilyName);
			case "C520":
			case "R520":
				// For these two names, the SIL test is whether the factory text contains an S
				// anywhere.
				return await WriteSILSupportedTransmitterAsync(writeTransmitter, transmitterByDeviceId.ProductFamilyName, (string device) => device.Contains("S"));
			case "TT 51 C":
			case "TT 51 R":
				// Here only the character at index 11 counts: a factory text with 1 there is a SIL
				// device. A text shorter than 12 characters makes Substring throw
				// ArgumentOutOfRangeException.
				return await WriteSILSupportedTransmitterAsync(writeTransmitter, transmitterByDeviceId.ProductFamilyName, (string device) => device.Substring(11, 1).Contains("1"));
			default:
				ReportProgress(string.Format(My.Resources.Resources.TransmitterFound, transmitterByDeviceId.ProductFamilyName));
				MessageBox.Show(My.Resources.Resources.WrongTransmitter);
				DisconnectTransmitter();
				return CommunicationStatus.Done;
			}
		}

		/// <summary>
		/// Reports progress, starts the write and waits for completion. It is shared by the 202 and
		/// 1601 families and most named devices.
		/// </summary>
		private async Task<CommunicationStatus> Write202TransmitterAsync(TransmitterBase writeTransmitter, string productFamilyName)
		{
			string text = string.Format(My.Resources.Resources.TransmitterFound, productFamilyName);
			ReportProgress($"{text} {My.Resources.Resources.WritingConfiguration}");
			writeTransmitter.InitWriteToTransmitter();
			return await TryWaitForWriteCompleteAsync(writeTransmitter);
		}

		/// <summary>
		/// A 201 write first runs InitReadFromTransmitter, then retries InitWriteToTransmitter
		/// until it is accepted, in Special201SecondaryInitWriteAsync.
		/// </summary>
		private Task<CommunicationStatus> Write201TransmitterAsync(TransmitterBase writeTransmitter, string productFamilyName)
		{
			string message = string.Format(My.Resources.Resources.TransmitterFound, productFamilyName);
			ReportProgress($"{message} {My.Resources.Resources.WritingConfiguration}");
			writeTransmitter.InitReadFromTransmitter();
			return Special201SecondaryInitWriteAsync(writeTransmitter);
		}

		/// <summary>
		/// Writes to devices with an optional SIL mode after two round trips through the shared
		/// parameter form. The device password must equal FormPassword, and the factory text,
		/// judged by isSILDeviceMatch, is weighed against FormSIL. Refusals return Done; a reply
		/// that does not arrive within TaskTimeout returns ErrorState.
		/// </summary>
		private async Task<CommunicationStatus> WriteSILSupportedTransmitterAsync(TransmitterBase writeTransmitter, string productFamilyName, Func<string, bool> isSILDeviceMatch)
		{
			string text = string.Format(My.Resources.Resources.TransmitterFound, productFamilyName);
			ReportProgress($"{text} {My.Resources.Resources.WritingConfiguration}");
			// The target box is emptied first so the wait below ends only on a fresh reply, not on
			// text left from an earlier request.
			FormParameter.Default.TextBox255.Text = string.Empty;
			FormParameter.Default.ReadUserDevice(ButtonCheckPasswordId);
			Stopwatch replyWatch = Stopwatch.StartNew();
			while (string.IsNullOrEmpty(FormParameter.Default.TextBox255.Text))
			{
				// The elapsed time is checked before each 1200 ms pause, so ErrorState comes at
				// the first check after more than 35000 ms.
				if (replyWatch.ElapsedMilliseconds > TaskTimeout)
				{
					return CommunicationStatus.ErrorState;
				}
				await TaskEx.Delay(TaskDelay);
			}
			m_DevicePassword = FormParameter.Default.TextBox255.Text;
			if (m_DevicePassword != FormPassword)
			{
				MessageBox.Show("Wrong password! Configuration will not be written to the device");
				return CommunicationStatus.Done;
			}
			// Same request-and-wait pattern for the factory text; the stopwatch is restarted so
			// the second reply gets its own full budget.
			FormParameter.Default.TextBox3.Text = string.Empty;
			FormParameter.Default.ReadFactoryDevice(ButtonCheckId, null);
			replyWatch.Restart();
			while (string.IsNullOrEmpty(FormParameter.Default.TextBox3.Text))
			{
				if (replyWatch.ElapsedMilliseconds > TaskTimeout)
				{
					return CommunicationStatus.ErrorState;
				}
				await TaskEx.Delay(TaskDelay);
			}
			// SIL device with FormSIL true writes; SIL device with FormSIL false writes only after
			// a Yes; a non-SIL device with FormSIL true is refused; a non-SIL device with FormSIL
			// false writes.
			if (isSILDeviceMatch(FormParameter.Default.TextBox3.Text))
			{
				if (!FormSIL)
				{
					if (MessageBox.Show("This is a SIL device, do you want to turn off the SIL functions?", "SIL Device", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
					{
						return CommunicationStatus.Done;
					}
					writeTransmitter.InitWriteToTransmitter();
					return await TryWaitForWriteCompleteAsync(writeTransmitter);
				}
				writeTransmitter.InitWriteToTransmitter();
				return await TryWaitForWriteCompleteAsync(writeTransmitter);
			}
			if (FormSIL)
			{
				MessageBox.Show("This is not a SIL device! Configuration will not be written to the device");
				return CommunicationStatus.Done;
			}
			writeTransmitter.InitWriteToTransmitter();
			return await TryWaitForWriteCompleteAsync(writeTransmitter);
		}

		/// <summary>
		/// The loop runs on the thread pool, so each InitWriteToTransmitter call is sent through
		/// the Dispatcher to the window's thread. The call is repeated every 1200 ms while it
		/// returns Wait.
		/// </summary>
		private async Task<CommunicationStatus> Special201SecondaryInitWriteAsync(TransmitterBase writeTransmitter)
		{
			CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
			cancellationTokenSource.CancelAfter(TaskTimeout);
			try
			{
				return await TaskEx.Run(async () =>
				{
					CommunicationStatus status;
					do
					{
						status = await Dispatcher.InvokeAsync(() => writeTransmitter.InitWriteToTransmitter());
						// Once the write has started, completion is awaited with its own 35000 ms
						// budget inside this one, and this loop's token is not checked again on
						// that path. Any status other than Wait or Done is returned as is.
						if (status == CommunicationStatus.Done)
						{
							return await TryWaitForWriteCompleteAsync(writeTransmitter);
						}
						cancellationTokenSource.Token.ThrowIfCancellationRequested();
						await TaskEx.Delay(TaskDelay);
					}
					while (status == CommunicationStatus.Wait);
					return status;
				}, cancellationTokenSource.Token);
			}
			catch (OperationCanceledException)
			{
				return CommunicationStatus.ErrorState;
			}
		}

		/// <summary>
		/// Polls TryWaitForWriteComplete the same way as the read loops and returns ErrorState on
		/// timeout. Only Done disconnects here; for other statuses WriteProjectAsync disconnects.
		/// </summary>
		private async Task<CommunicationStatus> TryWaitForWriteCompleteAsync(TransmitterBase writeTransmitter)
		{
			CommunicationStatus communicationStatus;
			CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
			cancellationTokenSource.CancelAfter(TaskTimeout);
			try
			{
				communicationStatus = await TaskEx.Run(async () =>
				{
					CommunicationStatus status;
					do
					{
						status = writeTransmitter.TryWaitForWriteComplete();
						cancellationTokenSource.Token.ThrowIfCancellationRequested();
						await TaskEx.Delay(TaskDelay);
					}
					while (status == CommunicationStatus.Wait);
					return status;
				}, cancellationTokenSource.Token);
			}
			catch (OperationCanceledException)
			{
				return CommunicationStatus.ErrorState;
			}
			if (communicationStatus == CommunicationStatus.Done)
			{
				DisconnectTransmitter();
			}
			return communicationStatus;
		}

		private void UpdateUSB()
		{
			// Opens the USB update form modally; nothing here uses its result.
			FormUpdateUSB formUpdateUSB = new FormUpdateUSB();
			formUpdateUSB.ShowDialog();
		}

		private void Monitor()
		{
			// Opens the monitoring form for the hosted transmitter. OnCanExecuteMonitor allows the
			// command only while the hosted control is a Form220.
			FormMonitoring220 formMonitoring = new FormMonitoring220(CurrentTransmitterControl.Transmitter);
			formMonitoring.ShowDialog();
		}

		/// <summary>
		/// Called by the welcome dialog's project view to start an empty project from the chosen
		/// entry. Returns false for a null model or a cancelled generation dialog, otherwise true.
		/// An entry with ExternalSoftware starts that program instead of showing a control.
		/// </summary>
		private bool CreateProject(TransmitterViewModel viewModel)
		{
			if (viewModel == null)
			{
				return false;
			}
			try
			{
				if (viewModel.ExternalSoftware.HasValue)
				{
					StartExternalConfigSoftware(viewModel.ExternalSoftware.Value);
				}
				else if (m_BrandService.BrandName == "Symeza" || m_BrandService.BrandName == "Jaldeto")
				{
					// For the two named brands, two listed device ids first ask for a generation.
					// OK shows the entry looked up under the other listed id, No shows the chosen
					// entry, and any other answer cancels.
					string deviceId = viewModel.DeviceId;
					if (deviceId == "G2_IPAQ_C/R330" || deviceId == "G2_TT_33_C/R")
					{
						using (FormSelectGeneration_330 formSelectGeneration_ = new FormSelectGeneration_330())
						{
							System.Windows.Forms.DialogResult dialogResult = formSelectGeneration_.ShowDialog();
							if (dialogResult == System.Windows.Forms.DialogResult.OK)
							{
								ITransmitterService instance = ServiceLocator.Current.GetInstance<ITransmitterService>();
								switch (deviceId)
								{
								case "G2_IPAQ_C/R330":
								{
									TransmitterViewModel transmitterViewModel2 = new TransmitterViewModel(instance.GetTransmitterByDeviceId("IPAQ_C/R330"));
									ShowTransmitter(transmitterViewModel2.Type, transmitterViewModel2.ControlType, transmitterViewModel2.DisplayName);
									break;
								}
								case "G2_TT_33_C/R":
								{
									TransmitterViewModel transmitterViewModel = new TransmitterViewModel(instance.GetTransmitterByDeviceId("TT_33_C/R"));
									ShowTransmitter(transmitterViewModel.Type, transmitterViewModel.ControlType, transmitterViewModel.DisplayName);
									break;
								}
								}
							}
							else
							{
								if (dialogResult != System.Windows.Forms.DialogResult.No)
								{
									return false;
								}
								ShowTransmitter(viewModel.Type, viewModel.ControlType, viewModel.DisplayName);
							}
						}
					}
					else
					{
						// Other entries record their display name as the selected device and show
						// a control for their own types.
						Module1.SelectedDeviceText = viewModel.DisplayName;
						ShowTransmitter(viewModel.Type, viewModel.ControlType, viewModel.DisplayName);
					}
				}
				else
				{
					Module1.SelectedDeviceText = viewModel.DisplayName;
					ShowTransmitter(viewModel.Type, viewModel.ControlType, viewModel.DisplayName);
				}
			}
			finally
			{
				// The status is reset even when showing the control throws.
				ReportReady();
			}
			return true;
		}

		/// <summary>
		/// Replaces the current project with the welcome dialog; if the open project cannot be
		/// closed, nothing changes. The window is greyed, the host hidden and input disabled until
		/// OnWelcomeDialogClosed undoes this. The project view's three actions are routed to this
		/// window's read, create and open methods.
		/// </summary>
		private void NewProject()
		{
			if (!HideTransmitter())
			{
				return;
			}
			Background = SystemColors.ControlDarkBrush;
			m_Host.Visibility = Visibility.Hidden;
			base.IsEnabled = false;
			m_WelcomeDialog = new WelcomeView();
			m_WelcomeDialog.Closed += OnWelcomeDialogClosed;
			ProjectView projectView = new ProjectView();
			ProjectViewModel projectViewModel = (ProjectViewModel)projectView.DataContext;
			projectViewModel.ReadProjectAction = ReadProjectAsync;
			projectViewModel.CreateProjectAction = CreateProject;
			projectViewModel.OpenProjectAction = OpenProject;
			m_WelcomeDialog.Navigate(projectView);
			// With this window as owner, the dialog stays in front of it, and OnLocationChanged
			// keeps it centred.
			m_WelcomeDialog.Owner = this;
			m_WelcomeDialog.Show();
		}

		/// <summary>
		/// Shows a transmitter object that already holds data, such as one read from a device or a
		/// file. Its control type comes from the Transmitter entry found by name, falling back to
		/// Module1.transmitterName when the object has no Name. If no entry matches, nothing is
		/// shown.
		/// </summary>
		private void ShowTransmitter(TransmitterBase transmitter)
		{
			string text = transmitter.Name;
			if (string.IsNullOrEmpty(text))
			{
				text = Module1.transmitterName;
			}
			Transmitter transmitterByName = ServiceLocator.Current.GetInstance<ITransmitterService>().GetTransmitterByName(text);
			if (transmitterByName != null)
			{
				ShowTransmitter(transmitter, Type.GetType(transmitterByName.ControlType));
			}
		}

		/// <summary>
		/// Builds an empty transmitter of the given type, passing the name when the type takes one,
		/// and shows it.
		/// </summary>
		private void ShowTransmitter(Type transmitterType, Type controlType, string transmitterName)
		{
			TransmitterBase transmitter = CreateTransmitter(transmitterType, transmitterName);
			ShowTransmitter(transmitter, controlType);
		}

		/// <summary>
		/// Puts a new control for the transmitter into m_Host once the current one is closed; if
		/// that close is cancelled, nothing is shown. A non-empty transmitter name is stored as
		/// both the current name and the 201 name, and the 201 type is cleared.
		/// </summary>
		private void ShowTransmitter(TransmitterBase transmitter, Type controlType)
		{
			if (!HideTransmitter())
			{
				return;
			}
			if (!string.IsNullOrEmpty(transmitter.Name))
			{
				Module1.transmitterName = transmitter.Name;
				ModuleMicoPAQ.Connected201Name = transmitter.Name;
				ModuleMicoPAQ.Connected201Type = "";
			}
			// The control type needs a constructor taking the transmitter. Subscribing here pairs
			// with the unsubscribe in HideTransmitter.
			ControlValidated controlValidated = (ControlValidated)Activator.CreateInstance(controlType, transmitter);
			controlValidated.IsValidationOkChanged += OnCurrentFormStatusChanged;
			controlValidated.Dock = System.Windows.Forms.DockStyle.Fill;
			m_Host.Child = controlValidated;
			Focus();
		}

		/// <summary>
		/// Closes the hosted control and returns false only when its Close returns null, which
		/// every caller treats as a cancel. A true result runs SaveProject first; false closes
		/// without saving. The current name is then cleared, and the control is unhooked, disposed
		/// and removed from the host. With nothing hosted, it returns true at once.
		/// </summary>
		private bool HideTransmitter()
		{
			ReportReady();
			if (CurrentTransmitterControl == null)
			{
				return true;
			}
			bool? flag = CurrentTransmitterControl.Close();
			if (!flag.HasValue)
			{
				return false;
			}
			if (flag.Value)
			{
				SaveProject();
			}
			Module1.transmitterName = string.Empty;
			CurrentTransmitterControl.IsValidationOkChanged -= OnCurrentFormStatusChanged;
			CurrentTransmitterControl.Dispose();
			m_Host.Child = null;
			return true;
		}

		private static TransmitterBase CreateTransmitter(Type transmitterType, string transmitterName)
		{
			// Uses the constructor taking one string when the type has one, otherwise the
			// parameterless one.
			if (transmitterType.GetConstructor(new Type[1] { typeof(string) }) != null)
			{
				return (TransmitterBase)Activator.CreateInstance(transmitterType, transmitterName);
			}
			return (TransmitterBase)Activator.CreateInstance(transmitterType);
		}

		/// <summary>
		/// Hides this window, closes the serial port and runs an external configuration program,
		/// waiting for it to exit before showing the window again. For the two named brands, the
		/// folder comes from a brand registry value, then from the program's own settings key, then
		/// from a default folder under Program Files (x86). Other brands check only the settings
		/// key before the default.
		/// </summary>
		private void StartExternalConfigSoftware(ExternalConfigSoftware program)
		{
			Hide();
			string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
			string path = System.IO.Path.Combine(folderPath, "SYMEZA");
			string path2 = System.IO.Path.Combine(folderPath, "Jaldeto");
            FormCommunication.Default.CloseComport();
			using (Process process = new Process())
			{
				if (m_BrandService.BrandName == "Symeza")
				{
					switch (program)
					{
					case ExternalConfigSoftware.MinIPAQSoft:
					{
						string text3 = System.IO.Path.Combine(path, "MinIPAQ Soft 1.24");
						// Registry.GetValue gives null here when the key or value is missing,
						// which moves the lookup on to the next source.
						object obj3 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Symeza\\MineTraPath", "MiniSoftPath", null);
						if (obj3 == null)
						{
							obj3 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\MINIPAQ v1.24\\Settings", "ApplicationPath", null);
							if (obj3 == null)
							{
								obj3 = text3;
							}
						}
						process.StartInfo.FileName = System.IO.Path.Combine((string)obj3, "MINIPAQ.exe");
						break;
					}
					case ExternalConfigSoftware.IPro:
					{
						string text2 = System.IO.Path.Combine(path, "Ipro_v432");
						object obj2 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Symeza\\MineTraPath", "IproPath", null);
						if (obj2 == null)
						{
							obj2 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\Ipro_v4.32\\Settings", "ApplicationPath", null);
							if (obj2 == null)
							{
								obj2 = text2;
							}
						}
						process.StartInfo.FileName = System.IO.Path.Combine(((string)obj2).Trim(), "IPRO.exe");
						break;
					}
					case ExternalConfigSoftware.ProfiSoft:
					{
						string text4 = System.IO.Path.Combine(path, "Profisoft v1.2");
						object obj4 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Symeza\\MineTraPath", "ProfiSoftPath", null);
						if (obj4 == null)
						{
							obj4 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\ProfiSoft v1.2\\Settings", "ApplicationPath", null);
							if (obj4 == null)
							{
								obj4 = text4;
							}
						}
						process.StartInfo.FileName = System.IO.Path.Combine(((string)obj4).Trim(), "ProfiSoft.exe");
						break;
					}
					}
				}
				else if (m_BrandService.BrandName == "Jaldeto")
				{
					switch (program)
					{
					case ExternalConfigSoftware.MinIPAQSoft:
					{
						string text6 = System.IO.Path.Combine(path2, "MinIPAQ Soft 1.24");
						object obj6 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Symeza\\MineTraPath", "MiniSoftPath", null);
						if (obj6 == null)
						{
							obj6 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\MINIPAQ v1.24\\Settings", "ApplicationPath", null);
							if (obj6 == null)
							{
								obj6 = text6;
							}
						}
						process.StartInfo.FileName = System.IO.Path.Combine((string)obj6, "MINIPAQ.exe");
						break;
					}
					case ExternalConfigSoftware.IPro:
					{
						string text5 = System.IO.Path.Combine(path2, "Ipro_v432");
						object obj5 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Symeza\\MineTraPath", "IproPath", null);
						if (obj5 == null)
						{
							obj5 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\Ipro_v432\\Settings", "ApplicationPath", null);
							if (obj5 == null)
							{
								obj5 = text5;
							}
						}
						process.StartInfo.FileName = System.IO.Path.Combine(((string)obj5).Trim(), "IPRO.exe");
						break;
					}
					case ExternalConfigSoftware.ProfiSoft:
					{
						string text7 = System.IO.Path.Combine(path2, "Profisoft v1.2");
						object obj7 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Symeza\\MineTraPath", "ProfiSoftPath", null);
						if (obj7 == null)
						{
							obj7 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\ProfiSoft v1.2\\Settings", "ApplicationPath", null);
							if (obj7 == null)
							{
								obj7 = text7;
							}
						}
						process.StartInfo.FileName = System.IO.Path.Combine(((string)obj7).Trim(), "ProfiSoft.exe");
						break;
					}
					}
				}
				else
				{
					switch (program)
					{
					case ExternalConfigSoftware.MinIPAQSoft:
					{
						string text2 = System.IO.Path.Combine(folderPath, "MinIPAQ Soft Neutral 1.24");
						object obj = Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\MINIPAQNeutral\\Settings", "ApplicationPath", null);
						if (obj == null)
						{
							obj = text2;
						}
						process.StartInfo.FileName = System.IO.Path.Combine((string)obj, "MINIPAQNeutral.exe");
						break;
					}
					case ExternalConfigSoftware.IPro:
					{
						string text = System.IO.Path.Combine(folderPath, "IPRO\\Ipro_v432");
						object obj2 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\Ipro_v432\\Settings", "ApplicationPath", null);
						if (obj2 == null)
						{
							obj2 = text;
						}
						process.StartInfo.FileName = System.IO.Path.Combine(((string)obj2).Trim(), "IPRO Neutral.exe");
						break;
					}
					case ExternalConfigSoftware.ProfiSoft:
						break;
					}
				}
				// Start and WaitForExit block this thread until the program ends. Any exception, a
				// missing program file included, is shown as a message, and the window is shown
				// again either way.
				try
				{
					process.Start();
					process.WaitForExit();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				Show();
			}
		}

		public void Exit()
		{
			base.Close();
		}

		private void About()
		{
			// Shows the about box modally, owned by this window.
			new AboutView
			{
				Owner = this
			}.ShowDialog();
		}

		/// <summary>
		/// Tries help in this order, stopping at the first that opens: transmitter help in the
		/// chosen language, transmitter help in English, general help in the chosen language,
		/// general help in English. With no project hosted, the first two steps already fall back
		/// to general help.
		/// </summary>
		private void ShowHelp()
		{
			string startupPath = System.Windows.Forms.Application.StartupPath;
			if (ShowTransmitterHelp(startupPath, Settings.Default.Language))
			{
				return;
			}
			if (!ShowTransmitterHelp(startupPath, DefaultFallbackLanguage))
			{
				if (ShowGeneralHelp(startupPath, Settings.Default.Language))
				{
					return;
				}
				ShowGeneralHelp(startupPath, DefaultFallbackLanguage);
			}
		}

		/// <summary>
		/// Opens the help file named by the current transmitter's entry, found through
		/// Module1.transmitterName, under Configurations\Transmitters\Help\&lt;language&gt; in the
		/// startup folder. Returns false when there is no entry, no file name, or no such file.
		/// </summary>
		private bool ShowTransmitterHelp(string startupPath, string language)
		{
			if (CurrentTransmitterControl == null)
			{
				return ShowGeneralHelp(startupPath, language);
			}
			Transmitter transmitter = ServiceLocator.Current.GetInstance<ITransmitterService>().GetTransmitterByName(Module1.transmitterName);

			if (transmitter != null && !string.IsNullOrEmpty(transmitter.HelpFileName))
			{
				string path = string.Format(CultureInfo.InvariantCulture, "{0}\\Configurations\\Transmitters\\Help\\{1}\\{2}", startupPath, language, transmitter.HelpFileName);
				if (File.Exists(path))
				{
					System.Windows.Forms.Help.ShowHelp(null, string.Format(CultureInfo.InvariantCulture, "file:///{0}", path));
					return true;
				}
			}
			return false;
		}

		private bool ShowGeneralHelp(string startupPath, string language)
		{
			// Looks for Help\<language>\Help.chm under the startup folder and opens it only if it
			// exists.
			string path = string.Format(CultureInfo.InvariantCulture, "{0}\\Help\\{1}\\Help.chm", startupPath, language);
			if (File.Exists(path))
			{
				System.Windows.Forms.Help.ShowHelp(null, string.Format(CultureInfo.InvariantCulture, "file:///{0}", path));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Replaces the open project with one read from a project file. The file holds a Version
		/// followed by the transmitter object, the order SaveProject writes; anything after these
		/// two objects is not read. Returns false when the current project cannot be closed, the
		/// dialog is cancelled, or the file cannot be read or holds the wrong content.
		/// </summary>
		public bool OpenProject()
		{
			if (!HideTransmitter())
			{
				return false;
			}
			OpenFileDialog openFileDialog = new OpenFileDialog();
			TransmitterBase transmitterBase = null;
			// Two brands get fixed filters listing their own file extensions; the others use the
			// filter from the brand service.
			if (m_BrandService.BrandName == "Peltador")
			{
				openFileDialog.Filter = "Evomini Configurator Files(*.Evomini+)| *.Evomini+|EvominiX Configurator Files(*.EvominiX)| *.EvominiX";
			}
			else if (m_BrandService.BrandName == "MivaLix")
			{
				openFileDialog.Filter = "TTX Configurator Files(*.tt)| *.tt|TTx Configurator Files(*.ttx)| *.ttx";
			}
			else
			{
				openFileDialog.Filter = m_BrandService.ProjectFileFilter;
			}
			bool? flag = openFileDialog.ShowDialog();
			if (!flag.GetValueOrDefault())
			{
				return false;
			}
			try
			{
				using (FileStream serializationStream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					BinaryFormatter binaryFormatter = new BinaryFormatter();
					binaryFormatter.Binder = new ProjectFileBinder();
					Version version = (Version)binaryFormatter.Deserialize(serializationStream);
					transmitterBase = (TransmitterBase)binaryFormatter.Deserialize(serializationStream);
					// The file version's major number selects the type-to-name mapping for
					// Module1.transmitterName, which ShowTransmitter uses when the object has no
					// Name of its own. Other major numbers leave the name unchanged.
					switch (version.Major)
					{
					case 2:
						if (transmitterBase is Transmitter201)
						{
							Module1.transmitterName = "C/R201";
						}
						else if (transmitterBase is Transmitter_201)
						{
							Module1.transmitterName = "OEM 201";
						}
						else if (transmitterBase is Transmitter220)
						{
							Module1.transmitterName = "C520";
						}
						break;
					case 3:
					{
						// Every test runs in turn without else, so an object that matches more
						// than one type keeps the name from the last match.
						if (transmitterBase is Transmitter_201)
						{
							Module1.transmitterName = "OEM 201";
						}
						if (transmitterBase is Transmitter_230)
						{
							Module1.transmitterName = "C/R230";
						}
						if (transmitterBase is Transmitter_310)
						{
							Module1.transmitterName = "C/R310";
						}
						if (transmitterBase is Transmitter201)
						{
							Module1.transmitterName = "C/R201";
						}
						if (transmitterBase is Transmitter_202)
						{
							Module1.transmitterName = "C/R202";
						}
						if (transmitterBase is Transmitter_330)
						{
							Module1.transmitterName = "C/R330";
						}
						if (transmitterBase is Transmitter_330_G2)
						{
							Module1.transmitterName = "C/R330_G2";
						}
						if (transmitterBase is Transmitter_450)
						{
							Module1.transmitterName = "C/R450";
						}
						if (transmitterBase is Transmitter_530)
						{
							Module1.transmitterName = "C/R530";
						}
						if (transmitterBase is Transmitter_1601)
						{
							Module1.transmitterName = "OEM 202";
						}
						break;
					}
					}
				}
				ShowTransmitter(transmitterBase);
			}
			catch (IOException)
			{
				// Each listed failure shows the same opening error and returns false, with the old
				// project already closed. Other exception types propagate, and ReportReady runs in
				// all cases.
				MessageBox.Show(My.Resources.Resources.OpeningError);
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				MessageBox.Show(My.Resources.Resources.OpeningError);
				return false;
			}
			catch (SerializationException)
			{
				MessageBox.Show(My.Resources.Resources.OpeningError);
				return false;
			}
			catch (InvalidCastException)
			{
				MessageBox.Show(My.Resources.Resources.OpeningError);
				return false;
			}
			finally
			{
				ReportReady();
			}
			// The file name is stored on the new control so SaveProject offers it as the default.
			if (CurrentTransmitterControl != null)
			{
				CurrentTransmitterControl.FileName = openFileDialog.FileName;
			}
			return true;
		}

		// A project file holds the program version, then the transmitter: its own types and, in the custom
		// table, a DataTable. Any other type in the file is refused, so the file cannot create it.
		private sealed class ProjectFileBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Type.GetType yields null for a type it cannot resolve, which also ends in
				// SerializationException; a resolvable type outside the three allowed groups is
				// refused the same way.
				Type type = Type.GetType(typeName + ", " + assemblyName);
				if (type == typeof(Version) || type == typeof(System.Data.DataTable) || (type != null && type.Assembly == typeof(TransmitterBase).Assembly))
				{
					return type;
				}
				throw new SerializationException(typeName);
			}
		}

		/// <summary>
		/// Asks where to save the hosted project, then writes the entry assembly's version, the
		/// transmitter object, and a JSON export appended to the same stream. Does nothing without
		/// a hosted control or when the dialog is cancelled. I/O and access errors show a message,
		/// and the file name set on the control stays.
		/// </summary>
		public void SaveProject()
		{
			if (CurrentTransmitterControl == null)
			{
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = CurrentTransmitterControl.FileName;
			saveFileDialog.Filter = m_BrandService.ProjectFileFilter;
			TransmitterBase transmitter = CurrentTransmitterControl.Transmitter;
			// A few transmitter names replace the brand filter with their own extensions.
			if (transmitter.Name == "EvominiX")
			{
				saveFileDialog.Filter = "Evomini Configurator Files(*.EvominiX)| *.EvominiX|All Files (*.*)|*.*";
			}
			else if (transmitter.Name == "TT")
			{
				saveFileDialog.Filter = "MivaLix Files(*.tt)| *.tt";
			}
			else if (transmitter.Name == "TTX" || transmitter.Name == "TTxCryo")
			{
				saveFileDialog.Filter = "MivaLix Files(*.ttx)| *.ttx";
			}
			bool? flag = saveFileDialog.ShowDialog();
			if (!flag.GetValueOrDefault())
			{
				return;
			}
			CurrentTransmitterControl.ActiveControl = null;
			CurrentTransmitterControl.FileName = saveFileDialog.FileName;
			try
			{
				using (FileStream serializationStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					BinaryFormatter binaryFormatter = new BinaryFormatter();
					AssemblyInfoResolver assemblyInfoResolver = new AssemblyInfoResolver(Assembly.GetEntryAssembly());
					binaryFormatter.Serialize(serializationStream, assemblyInfoResolver.AssemblyVersion);
					binaryFormatter.Serialize(serializationStream, CurrentTransmitterControl.Transmitter);
					ExportJson.SaveTransmitterJson(serializationStream, CurrentTransmitterControl);
				}
			}
			catch (IOException)
			{
				MessageBox.Show(My.Resources.Resources.SavingError);
			}
			catch (UnauthorizedAccessException)
			{
				MessageBox.Show(My.Resources.Resources.SavingError);
			}
		}

		private void PrintProject()
		{
			// Prints the hosted transmitter's PrintDocument after the user confirms the print
			// dialog. The flag is cleared in finally, so an exception while printing does not
			// block later prints.
			if (!m_IsPrinting)
			{
				m_IsPrinting = true;
				if (CurrentTransmitterControl != null)
				{
					try
					{
						System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();
						TransmitterBase transmitter = CurrentTransmitterControl.Transmitter;
						printDialog.Document = transmitter.PrintDocument;
						if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							printDialog.Document.Print();
						}
					}
					finally
					{
						m_IsPrinting = false;
					}
				}
			}
		}

		private void PrintPreviewProject()
		{
			// Previews the same PrintDocument that printing uses.
			if (CurrentTransmitterControl != null)
			{
                System.Windows.Forms.PrintPreviewDialog printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
				TransmitterBase transmitter = CurrentTransmitterControl.Transmitter;
				printPreviewDialog.Document = transmitter.PrintDocument;
				printPreviewDialog.ShowDialog();
			}
		}

		private void OnClosing(object sender, CancelEventArgs e)
		{
			// Closing the window is cancelled when the user cancels closing the hosted project.
			if (!HideTransmitter())
			{
				e.Cancel = true;
			}
		}

		private void OnClosed(object sender, EventArgs e)
		{
			// Lets the shared communication form run its exit handling once this window has
			// closed.
			FormCommunication.Default.ButtonExit_Click(sender, e);
		}

		protected virtual void ReportReady()
		{
			// Sets the status to Ready and re-enables the window.
			ReportProgress(My.Resources.Resources.Ready, false);
		}

		/// <summary>
		/// Central status update that can be called from any thread: calls from other threads are
		/// posted to the window's Dispatcher and return at once. isWorking true disables this
		/// window and the welcome dialog, sets the wait cursor on the hosted control and runs the
		/// progress bar, and false reverses all of this. Calling ReportProgress(text) alone means
		/// work is in progress.
		/// </summary>
		protected virtual void ReportProgress(string status = null, bool isWorking = true)
		{
			if (!base.Dispatcher.CheckAccess())
			{
				base.Dispatcher.BeginInvoke(new Action<string, bool>(ReportProgress), status, isWorking);
				return;
			}
			base.IsEnabled = !isWorking;
			if (m_WelcomeDialog != null)
			{
				m_WelcomeDialog.IsEnabled = !isWorking;
			}
			if (CurrentTransmitterControl != null)
			{
				CurrentTransmitterControl.UseWaitCursor = isWorking;
			}
			m_Status.Text = status;
			m_ProgressBar.IsIndeterminate = isWorking;
		}

		private void OnNewExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			NewProject();
		}

		private void OnCloseExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			// Closing a project returns to the welcome dialog through NewProject, which first
			// closes the hosted control.
			NewProject();
		}

		private void OnOpenExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			OpenProject();
		}

		private void OnSaveExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			SaveProject();
		}

		private void OnPrintExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			PrintProject();
		}

		private void OnPrintPreviewExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			PrintPreviewProject();
		}

		private void OnExitExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			Exit();
		}

		private void OnAboutExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			About();
		}

		private void OnHelpExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			ShowHelp();
		}

		private async void OnReadTransmitterExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			// The handler awaits the read, then requeries so the command states reflect any newly
			// shown control.
			await ReadProjectAsync();
			CommandManager.InvalidateRequerySuggested();
		}

		private async void OnWriteTransmitterExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			await WriteProjectAsync();
		}

		private void OnSelectPortExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			ServiceLocator.Current.GetInstance<IAppSettings>();
			// Opens the port dialog without a connection test, then asks the user to restart.
			new SelectSerialPortView
			{
				Topmost = true,
				PerformConnectionTest = false
			}.ShowDialog();
			MessageBox.Show("Restart Minetra!");
		}

		private void OnUpdateUSBExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			UpdateUSB();
		}

		private void OnMonitorExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			Monitor();
		}

		private void OnCanExecuteMonitor(object sender, CanExecuteRoutedEventArgs e)
		{
			// Monitoring is offered only while the hosted control is a Form220.
			e.CanExecute = CurrentTransmitterControl is Form220;
		}

		private void OnCanExecuteClose(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = IsTransmitterCreated;
		}

		private void OnCanExecutePrint(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = IsTransmitterCreated;
		}

		private void OnCanExecuteSave(object sender, CanExecuteRoutedEventArgs e)
		{
			// Save, Read and Write need a hosted control whose validation is OK;
			// OnCurrentFormStatusChanged refreshes this when validation changes.
			e.CanExecute = IsTransmitterValid;
		}

		private void OnCanExecuteWriteTransmitter(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = IsTransmitterValid;
		}

		private void OnCanExecuteReadTransmitter(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = IsTransmitterValid;
		}

		/// <summary>
		/// Short-circuits so IsValidationOk is read only when a control is hosted.
		/// </summary>
		private bool IsTransmitterValid => IsTransmitterCreated && CurrentTransmitterControl.IsValidationOk;

		/// <summary>
		/// The explicit IProgressService members forward to the protected virtual methods, so
		/// callers using the interface get the same thread marshalling and any overrides.
		/// </summary>
		void IProgressService.ReportReady()
		{
			ReportReady();
		}

		void IProgressService.ReportProgress(string status, bool isWorking)
		{
			ReportProgress(status, isWorking);
		}

		private void Ribbon_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}
	}
}
