/*
 * Runs the main window of a Z-Wave frame capture tool. It holds the capture and file state and
 * exposes each menu and toolbar action as a TaskCommand. Each action is handed to an
 * AppController, which does the capturing and the log storage. Frames the controller reports are
 * appended to the shared InnerZnifferFrames collection. They are then passed, on the Dispatcher
 * thread, to the main TraceViewModel and to every watch tab. Dialogs are driven through model
 * objects: a command resets IsOk, sets IsVisible and reads IsOk back on the next line. State gates
 * which commands may run, and grid, filter and port choices are restored from UISettingsSerialized
 * and written back to it by Closing.
 */
namespace ZWaveZniffer.ViewModels
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Xml;
	using System.Text;
	using System.Threading;
	using System.Windows;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Windows.Threading;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using Colors;
	using Enums;
	using Utils;
	using ZWave;
	using ZWave.ZnifferApplication;
	using ZWave.ZnifferApplication.Data;
	using ZWave.Xml;
	using ZWave.Xml.Application;
	using ZWave.Xml.FrameHeader;
	using Models;

	/// <summary>
	/// Setters that have a backing field raise PropertyChanged with their own name. The
	/// auto-properties, such as State, HasUnsavedData and the model objects, raise nothing, so a
	/// binding does not see them replaced later.
	/// </summary>
	public class MainViewModel : INotifyPropertyChanged
	{
		#region Constructors
		// #################################################

		public MainViewModel()
		{
			// The shared frame store is created before anything else, so it already exists when
			// SetUp wires the data handler and when the trace view models are initialised against
			// this instance.
			this.InnerZnifferFrames = new DataItemsCollection();

			// Commands
			// =========================
			this.CommandNew = new TaskCommand(this.CommandNewExecute, this.CommandNewCanExecute);
			this.CommandSaveFiltered = new TaskCommand(this.CommandSaveFilteredExecute, this.CommandSaveFilteredCanExecute);
			this.CommandSaveSelected = new TaskCommand(this.CommandSaveSelectedExecute, this.CommandSaveSelectedCanExecute);
			this.CommandResetSort = new TaskCommand(this.CommandResetSortExecuted, null);

			this.CommandOpen = new TaskCommand(this.CommandOpenExecuted, this.CommandOpenCanExecuted);
			this.CommandSave = new TaskCommand(this.CommandSaveExecuted, this.CommandSaveCanExecuted);
			this.CommandComment = new TaskCommand(this.CommandCommentExecuted, this.CommandCommentCanExecuted);

			this.CommandStart = new TaskCommand(this.CommandStartExecute, this.CommandStartCanExecute);
			this.CommandStop = new TaskCommand(this.CommandStopExecute, this.CommandStopCanExecute);
			this.CommandPause = new TaskCommand(this.CommandPauseExecute, this.CommandPauseCanExecute);

			this.CommandTabAdd = new TaskCommand(this.CommandTabAddExecute, this.CommandTabAddCanExecute);
			this.CommandTabClose = new TaskCommand(this.CommandTabCloseExecute, this.CommandTabCloseCanExecute);

			this.CommandGoTo = new TaskCommand(this.CommandGoToExecute, this.CommandGoToCanExecute);
			this.CommandFind = new TaskCommand(this.CommandFindExecute, this.CommandFindCanExecute);
			this.CommandFindNext = new TaskCommand(this.CommandFindNextExecute, this.CommandFindNextCanExecute);

			this.CommandAutoSize = new TaskCommand(this.CommandAutoSizeExecute, this.CommandAutoSizeCanExecute);
			this.CommandDropFilter = new TaskCommand(this.CommandDropFilterExecute, this.CommandDropFilterCanExecute);
			this.CommandToggleFilter = new TaskCommand(this.CommandToggleFilterExecute, this.CommandToggleFilterCanExecute);

			this.CommandPortSelect = new TaskCommand(this.CommandPortSelectExecute, this.CommandPortSelectCanExecute);
			this.CommandFreqSelect = new TaskCommand(this.CommandFreqSelectExecute, this.CommandFreqSelectCanExecute);
			this.CommandRescanPorts = new TaskCommand(this.CommandRescanPortsExecute, this.CommandRescanPortsCanExecute);
			this.CommandDetectPorts = new TaskCommand(this.CommandDetectPortsExecute, this.CommandDetectPortsCanExecute);

			this.CommandXmlReload = new TaskCommand(this.CommandXmlReloadExecute, this.CommandXmlReloadCanExecute);

			// Misc models
			// =========================
			this.FrameInfoMO = new FrameInfoModelObject();
			this.FrameInfoMO.IsExpanded = true;
			this.FrameInfoMO.IsVisible = true;
			this.FrameInfoMO.Name = "Frame Details";
			this.MessageBoxMO = new MessageBoxModelObject();
			this.MessageBoxMO.Title = "Z-Wave Zniffer";
			this.SaveFileDialogMO = new SaveFileDialogModelObject();
			this.OpenFileDialogMO = new OpenFileDialogModelObject();
			this.TraceCommentMO = new TraceCommentModelObject();
			this.FindFilterMO = new FilterModelObject(this);
			this.GoToLineMO = new GoToLineModelObject();
			// ApplicationSO must exist before OnFrameDefinitionXmlFilePathChanged runs below,
			// because that method writes the loaded file path, header count or error text into
			// ApplicationSO.TextHex.
			this.ApplicationSO = new ApplicationStatusObject();
			this.TabbedMO = new TabbedModelObject();
			// UISO must exist before SetUp, which matches ports against UISO.LastUsedSerialPort.
			// At this point UISO holds only defaults; saved values arrive later through
			// UISettingsSerialized.
			this.UISO = new UIStatusObject();

			// Both path fields are still null here, so each loader skips the explicit path and
			// goes straight to its search of the XmlFiles folder and the application data folder.
			this.OnZWaveDefinitionXmlFilePathChanged();
			this.OnFrameDefinitionXmlFilePathChanged();
			// SetUp creates the AppController and fills Ports. It must come before the trace view
			// models and OpenFileVM are initialised, because they receive this instance with its
			// controller already in place.
			this.SetUp();

			// Traces
			// =========================
			this.MainTraceVM = new TraceViewModel();
			this.MainTraceVM.Init(this);

			// Module's logic
			// =========================
			this.OpenFileVM = new OpenFileViewModel();
			this.OpenFileVM.Init(this);

			// Listeners start last, once every object that AppController_DataItemReceived touches
			// has been created.
			this.AppController.StartListeners();
		}

		#endregion

		#region Controler Variables
		// #####################################################
		public Func<FileInfo, Pair<long, long>> SelectRangeCallback;
		/// <summary>
		/// The save and new dialogs offer only the current format. Open offers the older formats as
		/// well, but only when the controller's converter file exists.
		/// </summary>
		private string mCurrentFormatFilter = "Zniffer files (*.zlf)|*.zlf|All Files|*.*";
		private string mAllFormatsFilter = "Zniffer v4 files (*.zlf)|*.zlf|Zniffer v3 files (*.zbf)|*.zbf|Zniffer v1 files (*.znf)|*.znf|All Files|*.*";
		/// <summary>
		/// Counts the watch tabs created so far, so each new tab can be given a numbered name.
		/// </summary>
		private int WatchCounter = 0;
		/// <summary>
		/// Serialises callers of AppDocument_DetectedPortReceived, so only one port-text update is
		/// marshalled to the UI thread at a time.
		/// </summary>
		private object locker = new object();
		/// <summary>
		/// The frame and byte counters collect totals since TraceStartedPeriod. The previous and
		/// tmp pairs keep the last two displayed rates, which are averaged with the newest rate in
		/// AppController_DataItemReceived.
		/// </summary>
		private int frameCountPeriod = 0;
		private int previousFrameDensity = 0;
		private int tmpFrameDensity = 0;
		private int bytesCountPeriod = 0;
		private int previousBytesDensity = 0;
		private int tmpBytesDensity = 0;
		/// <summary>
		/// Never set before the first batch arrives, so it starts at DateTime's default. The first
		/// rate window therefore spans a huge time and is reset at once.
		/// </summary>
		private DateTime TraceStartedPeriod;
		private double periodFrameDensity = 0;
		private double periodBytesDensity = 0;
		/// <summary>
		/// An AutoResetEvent: Set releases one WaitOne, and the event then returns to unsignalled
		/// by itself.
		/// </summary>
		private AutoResetEvent openDoneEvent = new AutoResetEvent(false);

		private int subPeriodCounter = 1;
		/// <summary>
		/// The rate display is recalculated at most once per 200 ms step. subPeriodCounter is the
		/// index of the next step boundary within the current window.
		/// </summary>
		private int subPeriod = 200;
		private DateTime lastCollect = DateTime.Now;

		#endregion

		#region Portable Data

		// #####################################################
		private ObservableCollection<TraceViewModel> mTraceViewModels = new ObservableCollection<TraceViewModel>();

		/// <summary>
		/// Gets/sets TraceViewModels
		/// </summary>
		public ObservableCollection<TraceViewModel> TraceViewModels
		{
			get
			{
				return this.mTraceViewModels;
			}
			set
			{
				this.mTraceViewModels = value;
				this.RaisePropertyChanged("TraceViewModels");
			}
		}

		/***************************************************************************/

		// #####################################################
		private string mUISettingsSerialized;
		/// <summary>
		/// A single static serializer is shared, because building an XmlSerializer for a type is
		/// costly. It is used both to read settings and to write them in Closing.
		/// </summary>
		private static XmlSerializer mUISerializer = new XmlSerializer(typeof(UIStatusObject));

		/// <summary>
		/// The value must be non-null, since OnUISettingsSerializedChanged builds a StringReader
		/// from it outside its try block.
		/// </summary>
		public string UISettingsSerialized
		{
			get
			{
				return this.mUISettingsSerialized;
			}
			set
			{
				this.mUISettingsSerialized = value;
				this.OnUISettingsSerializedChanged();
				this.RaisePropertyChanged("UISettingsSerialized");
			}
		}
		/// <summary>
		/// Rebuilds UISO from the XML string and then applies it: the saved port is reselected and
		/// the saved grid and filter are copied into the main trace. MainTraceVM must already
		/// exist.
		/// </summary>
		private void OnUISettingsSerializedChanged()
		{
			StringReader reader = new StringReader(this.mUISettingsSerialized);

			try
			{
				// If the XML is malformed, the exception is swallowed and UISO keeps its previous
				// object, so the restore below uses the old settings.
				this.UISO = (UIStatusObject)mUISerializer.Deserialize(reader);
			}
			catch (Exception) { }
			finally
			{
				reader.Close();
			}

			// Ports are matched by name. If no port has the saved name, CurrentPort is left as it
			// was.
			if (this.Ports != null)
			{
				foreach (CommunicationPort p in this.Ports)
				{
					if (p.Name == this.UISO.LastUsedSerialPort)
					{
						this.CurrentPort = p;
						break;
					}
				}
			}

			this.MainTraceVM.GridSO.FillFrom(this.UISO.MainGridStatusObject);
			this.MainTraceVM.FilterSO.FilterObject.FillFrom(this.UISO.FilterObject);
		}

		/***************************************************************************/

		// #####################################################
		private string mTraceComment;

		/// <summary>
		/// Gets/sets TraceComment
		/// </summary>
		public string TraceComment
		{
			get
			{
				return this.mTraceComment;
			}
			set
			{
				this.mTraceComment = value;
				this.RaisePropertyChanged("TraceComment");
			}
		}

		/***************************************************************************/

		// #####################################################
		private bool mIsPortsEnabled = false;

		/// <summary>
		/// Gets/sets IsPortsEnabled
		/// </summary>
		public bool IsPortsEnabled
		{
			get
			{
				return this.mIsPortsEnabled;
			}
			set
			{
				this.mIsPortsEnabled = value;
				this.RaisePropertyChanged("IsPortsEnabled");
			}
		}

		/***************************************************************************/

		// #####################################################
		private bool mIsFreqsEnabled = false;

		/// <summary>
		/// Gets/sets IsFreqsEnabled
		/// </summary>
		public bool IsFreqsEnabled
		{
			get
			{
				return this.mIsFreqsEnabled;
			}
			set
			{
				this.mIsFreqsEnabled = value;
				this.RaisePropertyChanged("IsFreqsEnabled");
			}
		}

		/***************************************************************************/

		// #####################################################
		private ObservableCollection<CommunicationPort> mPorts = new ObservableCollection<CommunicationPort>();

		/// <summary>
		/// Gets/sets Ports
		/// </summary>
		public ObservableCollection<CommunicationPort> Ports
		{
			get
			{
				return this.mPorts;
			}
			set
			{
				this.mPorts = value;
				this.RaisePropertyChanged("Ports");
			}
		}

		/***************************************************************************/

		// #####################################################
		private ObservableCollection<RadioFrequency> mFrequencies = new ObservableCollection<RadioFrequency>();

		/// <summary>
		/// Gets/sets Frequencies
		/// </summary>
		public ObservableCollection<RadioFrequency> Frequencies
		{
			get
			{
				return this.mFrequencies;
			}
			set
			{
				this.mFrequencies = value;
				this.RaisePropertyChanged("Frequencies");
			}
		}

		/***************************************************************************/

		// #####################################################
		private CommunicationPort mCurrentPort = null;

		/// <summary>
		/// Gets/sets CurrentPort
		/// </summary>
		public CommunicationPort CurrentPort
		{
			get
			{
				return this.mCurrentPort;
			}
			set
			{
				this.mCurrentPort = value;
				this.RaisePropertyChanged("CurrentPort");
			}
		}

		/***************************************************************************/

		// #####################################################
		private RadioFrequency mCurrentFrequency = null;

		/// <summary>
		/// Gets/sets CurrentFrequency
		/// </summary>
		public RadioFrequency CurrentFrequency
		{
			get
			{
				return this.mCurrentFrequency;
			}
			set
			{
				this.mCurrentFrequency = value;
				// When suppressed, the new value is only stored and announced. The controller is
				// not asked to retune to a frequency it has just reported itself.
				if (!this.isEventSupressed) this.OnCurrentFrequencyChanged();
				this.RaisePropertyChanged("CurrentFrequency");
			}
		}
		/// <summary>
		/// Set only around the rebuild of Frequencies in CommandNewExecute and CommandStartExecute.
		/// </summary>
		bool isEventSupressed = false;
		private void OnCurrentFrequencyChanged()
		{
			// Clearing the selection to null sends nothing to the controller.
			if (this.CurrentFrequency != null)
				this.AppController.AppDocument_RadioFrequencyChanged(this.CurrentFrequency);
		}

		/***************************************************************************/

		// #####################################################
		private bool mIsBusy = false;

		/// <summary>
		/// Gets/sets IsBusy
		/// </summary>
		public bool IsBusy
		{
			get
			{
				return this.mIsBusy;
			}
			set
			{
				this.mIsBusy = value;
				this.RaisePropertyChanged("IsBusy");
			}
		}

		/***************************************************************************/

		// #####################################################

		/// <summary>
		/// Gets/sets ZWaveDefinition
		/// </summary>
		private ZWaveDefinition mZWaveDefinition;
		public ZWaveDefinition ZWaveDefinition
		{
			get
			{
				return this.mZWaveDefinition;
			}
			set
			{
				this.mZWaveDefinition = value;
				this.RaisePropertyChanged("ZWaveDefinition");
			}
		}

		private string mZWaveDefinitionXmlFilePath = null;
		/// <summary>
		/// These two files are tried only from the application data folder. The XmlFiles search
		/// looks for the system file only.
		/// </summary>
		private const string ZWAVE_SYS_DEFINITION_FILE = "ZWave_system_cmd_classes.xml";
		private const string ZWAVE_CSM_DEFINITION_FILE = "ZWave_custom_cmd_classes.xml";

		public string ZWaveDefinitionXmlFilePath
		{
			get
			{
				return this.mZWaveDefinitionXmlFilePath;
			}
			set
			{
				this.mZWaveDefinitionXmlFilePath = value;
				this.OnZWaveDefinitionXmlFilePathChanged();
				this.RaisePropertyChanged("ZWaveDefinitionXmlFilePath");
			}
		}
		/// <summary>
		/// Loads the command class definitions. An existing explicit path wins. Otherwise the order
		/// is: the system file in an XmlFiles folder above the base directory, then the system file
		/// in the application data folder, then the custom file there.
		/// </summary>
		private void OnZWaveDefinitionXmlFilePathChanged()
		{
			// DefinitionConverter is given the path and upgrades the file to the current format
			// before ZWaveDefinition is taken from it.
			if ((this.mZWaveDefinitionXmlFilePath != null) && File.Exists(this.mZWaveDefinitionXmlFilePath))
			{
				DefinitionConverter conv = new DefinitionConverter(this.mZWaveDefinitionXmlFilePath, null);
				conv.UpgradeConvert(false);
				this.ZWaveDefinition = conv.ZWaveDefinition;
			}
			else
			{
				// Any exception during the search is swallowed, and ZWaveDefinition keeps its
				// previous value, which is null at start-up.
				try
				{
					// %AppData% application folder
					string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BraviZo\\Z-Wave Zniffer\\" + ZWAVE_SYS_DEFINITION_FILE);
					string pathCSM = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BraviZo\\Z-Wave Zniffer\\" + ZWAVE_CSM_DEFINITION_FILE);

					// XmlFiles folder above the base directory
					string path1 = FindDirectory(AppDomain.CurrentDomain.BaseDirectory);
					if (path1 != null && File.Exists(Path.Combine(path1, ZWAVE_SYS_DEFINITION_FILE)))
					{
						DefinitionConverter conv = new DefinitionConverter(Path.Combine(path1, ZWAVE_SYS_DEFINITION_FILE), null);
						conv.UpgradeConvert(false);
						this.ZWaveDefinition = conv.ZWaveDefinition;
					}
					// APPDATA
					else if (File.Exists(path))
					{
						DefinitionConverter conv = new DefinitionConverter(path, null);
						conv.UpgradeConvert(false);
						this.ZWaveDefinition = conv.ZWaveDefinition;
					}
					else if (File.Exists(pathCSM))
					{
						DefinitionConverter conv = new DefinitionConverter(pathCSM, null);
						conv.UpgradeConvert(false);
						this.ZWaveDefinition = conv.ZWaveDefinition;
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/***************************************************************************/

		// #####################################################

		/// <summary>
		/// Gets/sets FrameDefinition
		/// </summary>
		private FrameDefinition mFrameDefinition;
		public FrameDefinition FrameDefinition
		{
			get
			{
				return this.mFrameDefinition;
			}
			set
			{
				this.mFrameDefinition = value;
				// The value must be non-null, because its Header is read at once. Its headers
				// replace the static HeaderStore.Headers map keyed by Header.Key, and a repeated
				// key makes Add throw partway through.
				if (this.mFrameDefinition.Header != null)
				{
					// A fresh dictionary replaces the shared one, so headers from a previously
					// loaded definition do not remain.
					HeaderStore.Headers = new Dictionary<byte, Header>();
					foreach (Header h in this.mFrameDefinition.Header)
					{
						HeaderStore.Headers.Add(h.Key, h);
					}
				}
				this.RaisePropertyChanged("FrameDefinition");
			}
		}

		private string mFrameDefinitionXmlFilePath = null;
		private const string FRAME_DEFINITION_FILE = "FrameDefinition.xml";

		public string FrameDefinitionXmlFilePath
		{
			get
			{
				return this.mFrameDefinitionXmlFilePath;
			}
			set
			{
				this.mFrameDefinitionXmlFilePath = value;
				this.OnFrameDefinitionXmlFilePathChanged();
				this.RaisePropertyChanged("FrameDefinitionXmlFilePath");
			}
		}
		/// <summary>
		/// Loads the frame header definitions. An existing explicit path is used first, then
		/// FrameDefinition.xml in an XmlFiles folder above the base directory, then the copy in the
		/// application data folder.
		/// </summary>
		private void OnFrameDefinitionXmlFilePathChanged()
		{
			XmlDataManager xData = new XmlDataManager();
			if ((this.mFrameDefinitionXmlFilePath != null) && File.Exists(this.mFrameDefinitionXmlFilePath))
			{
				xData.LoadFrameDefinition(this.mFrameDefinitionXmlFilePath);
				this.FrameDefinition = xData.FrameDefinition;
			}
			else
			{
				try
				{
					// %AppData% application folder
					string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BraviZo\\Z-Wave Zniffer\\" + FRAME_DEFINITION_FILE);

					// ..\XmlFiles
					string path1 = FindDirectory(AppDomain.CurrentDomain.BaseDirectory);

					// After a fallback load, TextHex shows the file used and its header count, for
					// example a path followed by " 12". It shows "N/A" when neither file exists,
					// or the exception text on failure.
					if ((path1 != null) && File.Exists(Path.Combine(path1, FRAME_DEFINITION_FILE)))
					{
						xData.LoadFrameDefinition(Path.Combine(path1, FRAME_DEFINITION_FILE));
						this.FrameDefinition = xData.FrameDefinition;
						this.ApplicationSO.TextHex = Path.Combine(path1, FRAME_DEFINITION_FILE) + " " + this.FrameDefinition.Header.Count;
					}
					// APPDATA
					else if (File.Exists(path))
					{
						xData.LoadFrameDefinition(path);
						this.FrameDefinition = xData.FrameDefinition;
						this.ApplicationSO.TextHex = path + " " + this.FrameDefinition.Header.Count;
					}
					else
					{
						this.ApplicationSO.TextHex = "N/A";
					}
				}
				catch (Exception ex)
				{
					this.ApplicationSO.TextHex = ex.Message;
				}
			}
		}

		/*
		 * Recursive go up from the base directory and try to find XmlFiles folder
		 * "2.Utilities\Z-Wave Tools\Applications\ZWaveZnifferUI\ZWaveZnifferUI\bin\Debug"
		 * to "2.Utilities\Z-Wave Tools\Libraries\ZWaveDll\XmlFiles\"
		 */
		internal static string FindDirectory(string path)
		{
			// Climbs from the given folder towards the root until it finds a
			// Libraries\ZWaveDll\XmlFiles subfolder. For D:\Tools\App\bin it checks
			// D:\Tools\App\bin, then D:\Tools\App, then D:\Tools, then D:\. It returns null at the
			// root, for an empty path, or when GetParent throws one of the caught exceptions.
			if (!Directory.Exists(Path.Combine(path, "Libraries\\ZWaveDll\\XmlFiles\\")))
			{
				try
				{
					if (!string.IsNullOrEmpty(path))
					{
						DirectoryInfo info = Directory.GetParent(path);
						if (info != null)
						{
							string newPath = Directory.GetParent(path).FullName;
							return FindDirectory(newPath);
						}
						else
						{
							return null;
						}
					}
					else
					{
						return null;
					}
				}
				catch (IOException) { return null; }
				catch (UnauthorizedAccessException) { return null; }
				catch (ArgumentException) { return null; }
			}
			else
			{
				// The result keeps a trailing separator, and callers join the file name onto it
				// with Path.Combine.
				return Path.Combine(path, "Libraries\\ZWaveDll\\XmlFiles\\");
			}
		}
		/***************************************************************************/

		#endregion

		#region Portable Classes

		// #####################################################
		public DataItemsCollection InnerZnifferFrames
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public TraceViewModel MainTraceVM
		{
			get;
			set;
		}

		public OpenFileViewModel OpenFileVM
		{
			get;
			set;
		}

		/// <summary>
		/// Must be assigned before frames arrive, a source reset occurs or port detection finishes,
		/// since each of those paths calls Invoke on it.
		/// </summary>
		public Dispatcher Dispatcher
		{
			get;
			set;
		}

		public AppController AppController
		{
			get;
			set;
		}

		public ColorSettings ColorSettings
		{
			get;
			set;
		}

		/// <summary>
		/// Gates the commands: Started blocks New, Open, Save, Find, comment editing and detection,
		/// while Start and Stop also depend on Paused.
		/// </summary>
		public AppDocumentStates State
		{
			get;
			set;
		}

		/// <summary>
		/// AppController_DataItemReceived sets this for any state except Opened, so frames loaded
		/// from a file never count as unsaved. New and Open clear it once a file has been chosen.
		/// </summary>
		public bool HasUnsavedData
		{
			get;
			set;
		}
		#endregion

		#region Model Objects

		// #####################################################
		private DateTime TraceStarted
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public MessageBoxModelObject MessageBoxMO
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public SaveFileDialogModelObject SaveFileDialogMO
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public OpenFileDialogModelObject OpenFileDialogMO
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public TraceCommentModelObject TraceCommentMO
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public FilterModelObject FindFilterMO
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public GoToLineModelObject GoToLineMO
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public ApplicationStatusObject ApplicationSO
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public TabbedModelObject TabbedMO
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public FrameInfoModelObject FrameInfoMO
		{
			get;
			set;
		}

		/***************************************************************************/

		// #####################################################
		public UIStatusObject UISO
		{
			get;
			set;
		}
		/***************************************************************************/
		#endregion

		#region Commands

		// #####################################################
		// ############ MENU - NEW
		// #####################################################
		public TaskCommand CommandNew { get; set; }

		/// <summary>
		/// New is blocked while a capture is running, and until a port is chosen to capture on.
		/// </summary>
		public bool CommandNewCanExecute(object parameter)
		{
			return !(this.State == AppDocumentStates.Started) && this.CurrentPort != null;
		}
		public void CommandNewExecute(object parameter)
		{

			// Showing the box is expected to finish before the next line runs. IsOk is reset
			// first, so a closed or cancelled box reads as "do not clear".
			if (this.HasUnsavedData == true)
			{
				this.MessageBoxMO.Text = "The current log has not been saved." + Environment.NewLine +
					"Are you sure you want to clear the current log?";

				this.MessageBoxMO.IsOk = false;
				this.MessageBoxMO.IsVisible = true;

				if (this.MessageBoxMO.IsOk == false) return;
			}

			this.SaveFileDialogMO.IsOk = false;
			this.SaveFileDialogMO.FileName = "";
			this.SaveFileDialogMO.Filter = mCurrentFormatFilter;
			this.SaveFileDialogMO.IsVisible = true;

			// Nothing changes on cancel, apart from the free-space check at the end, which then
			// looks at the FilePath already held.
			if (this.SaveFileDialogMO.IsOk == true)
			{
				// The unsaved flag is cleared only when the user goes on with a new file.
				this.HasUnsavedData = false;
				// The listener is paused while the frames are cleared and the new document is
				// created, so no batch lands in a half-reset store.
				this.AppController.PauseListener();
				this.ClearZnifferFrames();
				// The controller returns the path of the new log, or null when creating it failed.
				// On null, State and the frame count are left untouched.
				this.ApplicationSO.FilePath = this.AppController.AppDocument_CreatedNew(this.SaveFileDialogMO.FileName, CurrentPort.Name);
				if (this.ApplicationSO.FilePath != null)
				{
					this.ApplicationSO.FrameCount = 0;
					this.TraceComment = "";

					this.State = AppDocumentStates.Started;

					// Frequencies and CurrentFrequency are replaced with what the controller
					// reports, with suppression on, so the controller is not told to retune.
					this.isEventSupressed = true;
					RadioFrequency curr;
					this.Frequencies = new ObservableCollection<RadioFrequency>(this.AppController.GetRadioFrequencies(out curr));
					this.CurrentFrequency = curr;
					this.isEventSupressed = false;

					this.TraceStarted = Tools.CurrentDateTime;
				}
				this.AppController.ResumeListener();
				// Port selection is locked and frequency selection unlocked only when the document
				// really reached Started.
				if (this.State == AppDocumentStates.Started)
				{
					this.IsPortsEnabled = false;
					this.IsFreqsEnabled = true;
				}
			}

			this.CheckFreeSpace(this.ApplicationSO.FilePath);
		}
		/***************************************************************************/

		// #####################################################
		// ############ SAVE FILTERED
		// #####################################################
		public TaskCommand CommandSaveFiltered { get; set; }

		public bool CommandSaveFilteredCanExecute(object parameter)
		{
			// A missing filter object counts as no filter, so the command is disabled.
			return this.MainTraceVM.FilterSO.FilterObject != null ? this.MainTraceVM.FilterSO.FilterObject.HasFilter : false;
		}
		public void CommandSaveFilteredExecute(object parameter)
		{
			this.SaveFileDialogMO.IsOk = false;
			this.SaveFileDialogMO.FileName = "";
			this.SaveFileDialogMO.Filter = mCurrentFormatFilter;
			// The dialog's handler reads the mode while it is shown; other saves find it back at All.
			this.SaveFileDialogMO.Mode = SaveFileDialogModelObject.SaveMode.Filtered;
			this.SaveFileDialogMO.IsVisible = true;
			this.SaveFileDialogMO.Mode = SaveFileDialogModelObject.SaveMode.All;
		}
		/***************************************************************************/

		// #####################################################
		// ############ SAVE SELECTED
		// #####################################################
		public TaskCommand CommandSaveSelected { get; set; }

		public bool CommandSaveSelectedCanExecute(object parameter)
		{
			// Enabled only when at least one row is selected in the main trace. Watch tab
			// selections play no part.
			return (this.MainTraceVM != null) &&
				(this.MainTraceVM.SelectedItems != null) &&
				(this.MainTraceVM.SelectedItems.Count > 0);
		}
		public void CommandSaveSelectedExecute(object parameter)
		{
			if ((this.MainTraceVM.SelectedItems != null) &&
				(this.MainTraceVM.SelectedItems.Count > 0))
			{
				this.SaveFileDialogMO.IsOk = false;
				this.SaveFileDialogMO.FileName = "";
				this.SaveFileDialogMO.Filter = mCurrentFormatFilter;
				this.SaveFileDialogMO.IsVisible = true;
				if (this.SaveFileDialogMO.IsOk)
				{
					// The controller needs this call order: Begin with the file name, one call per
					// item, then End.
					this.AppController.AppDocument_SavedDataItemsBegin(this.SaveFileDialogMO.FileName);

					// Each selected entry is an index passed to InnerZnifferFrames.GetItem. Items
					// are written in the order of SelectedItems, not in capture order.
					foreach (int selectedItem in this.MainTraceVM.SelectedItems)
					{
						DataItem item = this.InnerZnifferFrames.GetItem(selectedItem);
						this.AppController.AppDocument_SavedDataItem(item);
					}

					this.AppController.AppDocument_SavedDataItemsEnd();
				}
			}
		}

		/***************************************************************************/
		/***************************************************************************/

		// #####################################################
		// ############ MENU - RESET SORT
		// #####################################################
		public TaskCommand CommandResetSort { get; set; }

		public void CommandResetSortExecuted(object parameter)
		{
			this.MainTraceVM.ResetSort();
			foreach (TraceViewModel watchVM in this.TraceViewModels)
				watchVM.ResetSort();
		}
		/***************************************************************************/

		// #####################################################
		// ############ MENU - Open
		// #####################################################
		public TaskCommand CommandOpen { get; set; }

		public bool CommandOpenCanExecuted(object parameter)
		{
			// Opening is blocked while a capture is running or paused, so the live document cannot
			// be replaced mid-capture.
			return (this.State != AppDocumentStates.Started) && (this.State != AppDocumentStates.Paused);
		}
		public void CommandOpenExecuted(object parameter)
		{
			this.OnOpenCommand();
		}
		/***************************************************************************/

		// #####################################################
		// ############ MENU - Save
		// #####################################################
		public TaskCommand CommandSave { get; set; }

		public bool CommandSaveCanExecuted(object parameter)
		{
			// Needs at least one frame. Saving is allowed while paused, stopped or after opening a
			// file.
			return ((this.ApplicationSO.FrameCount > 0) && (this.State != AppDocumentStates.Started));
		}
		public void CommandSaveExecuted(object parameter)
		{
			this.SaveFileDialogMO.IsOk = false;
			this.SaveFileDialogMO.FileName = "";
			this.SaveFileDialogMO.Filter = mCurrentFormatFilter;
			this.SaveFileDialogMO.IsVisible = true;
			if (this.SaveFileDialogMO.IsOk == true)
			{
				this.AppController.AppDocument_Saved(this.SaveFileDialogMO.FileName);
			}
		}
		/***************************************************************************/

		// #####################################################
		// ############ MENU - Trace Comment
		// #####################################################
		public TaskCommand CommandComment { get; set; }

		public bool CommandCommentCanExecuted(object parameter)
		{
			return (this.State != AppDocumentStates.Started);
		}
		public void CommandCommentExecuted(object parameter)
		{
			// On OK the current TraceComment is passed to the controller. Nothing is sent on
			// cancel.
			this.TraceCommentMO.IsOk = false;
			this.TraceCommentMO.IsVisible = true;
			if (this.TraceCommentMO.IsOk == true)
			{
				this.AppController.AppDocument_TraceCommentChanged(this.TraceComment);
			}
		}
		/***************************************************************************/

		// #####################################################
		// ############ MENU - DROP FILTER
		// #####################################################
		public TaskCommand CommandDropFilter { get; set; }

		public bool CommandDropFilterCanExecute(object parameter)
		{
			// Enabled only while the main trace reports an active filter. Watch filters are reset
			// along with it, but they do not affect this check.
			return this.MainTraceVM.FilterSO.IsFiltered;
		}
		public void CommandDropFilterExecute(object parameter)
		{
			this.MainTraceVM.ResetFilter();
			foreach (TraceViewModel watchVM in this.TraceViewModels)
				watchVM.ResetFilter();
		}
		/***************************************************************************/

		// #####################################################
		// ############ MENU - Start
		// #####################################################
		public TaskCommand CommandStart { get; set; }

		public bool CommandStartCanExecute(object parameter)
		{
			// Start is also the resume action: it is allowed from Paused, Stopped or Opened, as
			// long as a port is selected.
			return (this.State != AppDocumentStates.Started) && this.CurrentPort != null;
		}
		public void CommandStartExecute(object parameter)
		{
			// The listener stays paused for the whole reset and restart, and is resumed whether or
			// not the start succeeded.
			this.AppController.PauseListener();
			// When resuming from Paused, the frames already captured are kept. Otherwise the views
			// and the store are cleared.
			if (this.State != AppDocumentStates.Paused)
			{
				this.ClearZnifferFrames();
			}

			GC.Collect();

			// The second argument tells the controller whether this is a resume. A null path means
			// the start failed.
			this.ApplicationSO.FilePath = this.AppController.AppDocument_Started(this.CurrentPort.Name,
				this.State == AppDocumentStates.Paused);

			if (this.ApplicationSO.FilePath != null)
			{
				if (this.State != AppDocumentStates.Paused)
				{
					// A fresh start resets the frame count and comment. A resume keeps both.
					this.ApplicationSO.FrameCount = 0;
					this.TraceComment = "";
				}
				this.State = AppDocumentStates.Started;

				this.isEventSupressed = true;
				RadioFrequency curr;
				this.Frequencies = new ObservableCollection<RadioFrequency>(this.AppController.GetRadioFrequencies(out curr));
				this.CurrentFrequency = curr;
				this.isEventSupressed = false;

				this.TraceStarted = Tools.CurrentDateTime;
			}
			this.AppController.ResumeListener();
			if (this.State == AppDocumentStates.Started)
			{
				this.IsPortsEnabled = false;
				this.IsFreqsEnabled = true;
			}
			else
			{
				// Shown whenever the state is not Started afterwards, which means the controller
				// returned no path. A failed resume therefore leaves State at Paused.
				this.MessageBoxMO.Buttons = MessageBoxButtons.OKCancel;
				this.MessageBoxMO.IsOk = false;
				this.MessageBoxMO.Text =
					"Zniffer can't detect hardware firmware. Please reset power on the hardware.";

				this.MessageBoxMO.IsVisible = true;
			}

			this.CheckFreeSpace(this.ApplicationSO.FilePath);
		}
		/***************************************************************************/

		// #####################################################
		// ############ MENU - Stop
		// #####################################################
		public TaskCommand CommandStop { get; set; }

		public bool CommandStopCanExecute(object parameter)
		{
			return (this.State == AppDocumentStates.Started) || (this.State == AppDocumentStates.Paused);
		}
		public void CommandStopExecute(object parameter)
		{
			// State changes only when the controller confirms the stop, but the port and frequency
			// selectors are switched back either way.
			if (this.AppController.AppDocument_Stopped())
			{
				this.State = AppDocumentStates.Stopped;
			}
			this.IsPortsEnabled = true;
			this.IsFreqsEnabled = false;
		}
		/***************************************************************************/

		// #####################################################
		// ############ MENU - Pause
		// #####################################################
		public TaskCommand CommandPause { get; set; }

		public bool CommandPauseCanExecute(object parameter)
		{
			return (this.State == AppDocumentStates.Started);
		}
		public void CommandPauseExecute(object parameter)
		{
			// Only a confirmed pause changes State. Frequency selection is locked either way, and
			// ports stay locked because the capture can still resume.
			if (this.AppController.AppDocument_Paused())
			{
				this.State = AppDocumentStates.Paused;
			}
			this.IsFreqsEnabled = false;
		}
		/***************************************************************************/

		// #####################################################
		// ############ MENU - Add watch
		// #####################################################
		public TaskCommand CommandTabAdd { get; set; }

		public bool CommandTabAddCanExecute(object parameter)
		{
			return true;
		}
		public void CommandTabAddExecute(object parameter)
		{
			TraceViewModel traceVM = new TraceViewModel();
			// The offset is one past the number of frames stored so far, and it is set before Init
			// runs.
			traceVM.ZnifferFramesOffset = this.InnerZnifferFrames.Count + 1;
			traceVM.Init(this);
			// A new watch takes the grid layout last saved from a closed watch, or from Closing.
			traceVM.GridSO.FillFrom(this.UISO.WatchGridStatusObject);
			// Names run from Watch 1 to Watch 101 and then wrap. When the counter is at 101 it is
			// reset to 0, and the increment makes the next name Watch 1 again.
			if (WatchCounter > 100) WatchCounter = 0;
			traceVM.Name = string.Format("Watch {0}", (WatchCounter = ++WatchCounter));

			this.TraceViewModels.Add(traceVM);

			this.TabbedMO.IsVisible = true;
			this.TabbedMO.Name = "Watches";
			this.TabbedMO.Items.Add(traceVM);
		}
		/***************************************************************************/

		// #####################################################
		// ############ CLOSE WATCH
		// #####################################################
		public TaskCommand CommandTabClose { get; set; }

		public bool CommandTabCloseCanExecute(object parameter)
		{
			return true;
		}
		public void CommandTabCloseExecute(object parameter)
		{
			// Any tab object can be removed. Only a TraceViewModel also has its layout saved and
			// is dropped from TraceViewModels, which stops it receiving frames.
			this.TabbedMO.Items.Remove(parameter);
			if (parameter is TraceViewModel)
			{
				// The closing watch's layout becomes the template for the next watch created by
				// CommandTabAddExecute.
				this.UISO.WatchGridStatusObject.FillFrom(
					((TraceViewModel)parameter).GridSO);
				this.TraceViewModels.Remove((TraceViewModel)parameter);
			}

			if (this.TabbedMO.Items.Count == 0)
			{
				this.TabbedMO.IsVisible = false;
			}
		}
		/***************************************************************************/

		// #####################################################
		// ############ GOTO
		// #####################################################
		public TaskCommand CommandGoTo { get; set; }

		public bool CommandGoToCanExecute(object parameter)
		{
			return true;
		}
		public void CommandGoToExecute(object parameter)
		{
			this.GoToLineMO.IsOk = false;
			this.GoToLineMO.IsVisible = true;
			// The target line is applied to the main trace only, and only on OK.
			if (this.GoToLineMO.IsOk == true)
			{
				this.MainTraceVM.GoToItem = this.GoToLineMO.GoToValue;
			}

		}
		/***************************************************************************/

		// #####################################################
		// ############ FIND
		// #####################################################
		public TaskCommand CommandFind { get; set; }

		public bool CommandFindCanExecute(object parameter)
		{
			return (this.State != AppDocumentStates.Started);
		}
		public void CommandFindExecute(object parameter)
		{
			// Unlike the other dialogs, IsOk is preset to true here, and nothing is read back
			// afterwards. The filter dialog edits the main trace's FindFilterSO directly, and Find
			// Next then searches with it.
			this.FindFilterMO.IsOk = true;
			this.FindFilterMO.FilterSO = this.MainTraceVM.FindFilterSO;
			this.FindFilterMO.Title = "Find frame";
			this.FindFilterMO.IsVisible = true;
		}
		/***************************************************************************/

		// #####################################################
		// ############ FINDNEXT
		// #####################################################
		public TaskCommand CommandFindNext { get; set; }

		public bool CommandFindNextCanExecute(object parameter)
		{
			return (this.State != AppDocumentStates.Started);
		}
		public void CommandFindNextExecute(object parameter)
		{
			this.MainTraceVM.FindFrame();
		}
		/***************************************************************************/

		// #####################################################
		// ############ Auto Size Columns
		// #####################################################
		public TaskCommand CommandAutoSize { get; set; }

		public bool CommandAutoSizeCanExecute(object parameter)
		{
			return true;
		}
		public void CommandAutoSizeExecute(object parameter)
		{
			this.MainTraceVM.IsAutoSizeColumns = true;
			foreach (TraceViewModel watchVM in this.TraceViewModels)
				watchVM.IsAutoSizeColumns = true;
		}
		/***************************************************************************/

		// #####################################################
		// ############ Trace Filter
		// #####################################################
		public TaskCommand CommandToggleFilter { get; set; }

		public bool CommandToggleFilterCanExecute(object parameter)
		{
			return true;
		}
		public void CommandToggleFilterExecute(object parameter)
		{
			this.MainTraceVM.ToggleFilter();
			foreach (TraceViewModel watchVM in this.TraceViewModels)
				watchVM.ToggleFilter();
		}
		/***************************************************************************/

		// #####################################################
		// ############ COM PORT SELECT
		// #####################################################
		public TaskCommand CommandPortSelect { get; set; }

		public bool CommandPortSelectCanExecute(object parameter)
		{
			return true;
		}
		public void CommandPortSelectExecute(object parameter)
		{
			if (this.Ports != null)
			{
				foreach (CommunicationPort comPort in this.Ports)
				{
					// The parameter must be a string or null. Ports with a null name never match,
					// so a null parameter selects nothing.
					if (comPort.Name != null && comPort.Name == (string)parameter)
					{
						this.CurrentPort = comPort;
						break;
					}
				}
			}
		}
		/***************************************************************************/

		// #####################################################
		// ############ FREQS SELECT
		// #####################################################
		public TaskCommand CommandFreqSelect { get; set; }

		public bool CommandFreqSelectCanExecute(object parameter)
		{
			return true;
		}
		public void CommandFreqSelectExecute(object parameter)
		{
			if (this.Frequencies != null)
			{
				foreach (RadioFrequency freq in this.Frequencies)
				{
					// The parameter must be a boxed byte, or the cast throws. The matching
					// frequency goes through the CurrentFrequency setter, which tells the
					// controller to retune.
					if (freq.Code == (byte)parameter)
					{
						this.CurrentFrequency = freq;
						break;
					}
				}
			}
		}
		/***************************************************************************/

		// #####################################################
		// ############ RESCAN PORTS
		// #####################################################
		public TaskCommand CommandRescanPorts { get; set; }

		public bool CommandRescanPortsCanExecute(object parameter)
		{
			return true;
		}
		public void CommandRescanPortsExecute(object parameter)
		{
			// Updates Ports in place rather than replacing it, so existing port objects and the
			// CurrentPort reference survive. For example, {COM1, COM3} rescanned as {COM3, COM4}
			// becomes {COM3, COM4}. Removal walks backwards, so RemoveAt does not shift entries
			// that have not been checked yet.
			IList<CommunicationPort> ports = this.AppController.GetCommunicationPorts();
			CommunicationPort port;

			//Remove old
			for (int i = Ports.Count - 1; i >= 0; i--)
			{
				port = ports.FirstOrDefault(x => x.Name == Ports[i].Name);
				if (port == null)
				{
					Ports.RemoveAt(i);
				}
			}

			//Add new
			foreach (CommunicationPort item in ports)
			{
				if (Ports.FirstOrDefault(x => x.Name == item.Name) == null)
				{
					Ports.Add(item);
				}
			}

			// The box is shown after every rescan, whether or not anything changed.
			this.MessageBoxMO.IsOk = false;
			this.MessageBoxMO.Buttons = MessageBoxButtons.OK;
			this.MessageBoxMO.Text =
				string.Format("Serial ports rescanned. {0}{0}Please use port selection combobox or Capture->Port selection menu item {0}for select port.",
				Environment.NewLine);
			this.MessageBoxMO.IsVisible = true;
		}
		/***************************************************************************/

		public TaskCommand CommandDetectPorts { get; set; }

		public bool CommandDetectPortsCanExecute(object parameter)
		{
			// Detection is blocked while a capture is running or paused, since the selected port
			// is in use then.
			return (this.State != AppDocumentStates.Started) && (this.State != AppDocumentStates.Paused);
		}
		public void CommandDetectPortsExecute(object parameter)
		{
			// IsBusy stays true until the dispatcher callback below has merged the results.
			this.IsBusy = true;
			ThreadPool.QueueUserWorkItem(new WaitCallback(state =>
				{
					// Detection runs on a thread-pool thread. Ports is bound to the UI, so all
					// changes to it are marshalled back through Dispatcher.Invoke.
					IList<CommunicationPort> ports = this.AppController.DetectCommunicationPorts();
					this.Dispatcher.Invoke(new Action(() =>
						{
							CommunicationPort port;
							for (int i = this.Ports.Count - 1; i >= 0; i--)
							{
								port = ports.FirstOrDefault(x => x.Name == this.Ports[i].Name);
								if (port == null)
								{
									this.Ports.RemoveAt(i);
								}
								else
								{
									// Unlike a rescan, detection also copies the descriptive text
									// of ports that are still present.
									this.Ports[i].Text = port.Text;
								}
							}

							foreach (CommunicationPort item in ports)
							{
								if (this.Ports.FirstOrDefault(x => x.Name == item.Name) == null)
								{
									this.Ports.Add(item);
								}
							}

							this.IsBusy = false;

							this.MessageBoxMO.IsOk = false;
							this.MessageBoxMO.Buttons = MessageBoxButtons.OK;
							this.MessageBoxMO.Text =
								string.Format("Detect operation is completed.");
							this.MessageBoxMO.IsVisible = true;
						}));
				}));
		}

		// #####################################################
		// ############ XML RELOAD
		// #####################################################
		public TaskCommand CommandXmlReload { get; set; }

		public bool CommandXmlReloadCanExecute(object parameter)
		{
			return true;
		}
		public void CommandXmlReloadExecute(object parameter)
		{
			this.AppController.AppDocument_OnCommandClassesXmlReload();
		}
		/***************************************************************************/

		private void OnOpenCommand()
		{
			if (this.HasUnsavedData == true)
			{
				this.MessageBoxMO.IsOk = false;
				this.MessageBoxMO.Text = "The current log has not been saved." + Environment.NewLine +
					"Are you sure you want to clear the current log?";
				this.MessageBoxMO.IsVisible = true;

				if (this.MessageBoxMO.IsOk == false) return;
			}

			this.OpenFileDialogMO.IsOk = false;
			// Older log formats are offered only when the converter file named by the controller
			// exists.
			if (File.Exists(this.AppController.Converter))
			{
				this.OpenFileDialogMO.Filter = mAllFormatsFilter;
			}
			else
			{
				this.OpenFileDialogMO.Filter = mCurrentFormatFilter;
			}
			this.OpenFileDialogMO.IsVisible = true;
			if (this.OpenFileDialogMO.IsOk == true)
			{
				// As with New, the unsaved flag is cleared only when a file is chosen.
				this.HasUnsavedData = false;
				for (int i = 0; i < 1; i++)
				{
					this.OpenFileInner(this.OpenFileDialogMO.FileName);
				}
			}
		}

		#endregion

		#region File Management.

		// #####################################################
		private void WaitOpenDone()
		{
			this.openDoneEvent.WaitOne();
		}
		private void ResetOpenDone()
		{
			this.openDoneEvent.Reset();
		}
		public void SetOpenDone()
		{
			this.openDoneEvent.Set();
		}

		public void OpenFileInner(String fileName)
		{
			this.OpenFileVM.PercentValue = 0;
			this.OpenFileVM.FileName = fileName;
			// SelectRangeCallback is passed through to the controller, which may ask the caller
			// which part of the file to load.
			if (this.Open(fileName, this.SelectRangeCallback) && this.ApplicationSO.FilePath != null)
			{
				// The progress view is shown only if a file is loading and did not report 100%
				// completion synchronously.
				if (this.OpenFileVM.PercentValue != 100)
				{
					this.OpenFileVM.IsShow = true;
				}
			}
		}


		// #####################################################
		public bool Open(String path, Func<FileInfo, Pair<long, long>> selectRangeCallback)
		{
			// State becomes Opened before loading starts, so frames the controller delivers during
			// the load do not set HasUnsavedData.
			GC.Collect();
			bool result = true;
			this.ApplicationSO.FrameCount = 0;
			this.State = AppDocumentStates.Opened;
			this.TraceStarted = Tools.CurrentDateTime;
			try
			{
				// Returns the opened path, or null. A null path still makes Open return true,
				// which is why OpenFileInner also checks FilePath.
				this.ApplicationSO.FilePath = this.AppController.AppDocument_OpenCallback(path, true, selectRangeCallback);
				if (this.ApplicationSO.FilePath != null)
				{
					this.TraceComment = this.AppController.GetStorageComment();
				}
			}
			catch (Exception ex)
			{
				this.MessageBoxMO.Text = ex.Message;
				this.MessageBoxMO.IsOk = false;
				this.MessageBoxMO.IsVisible = true;
				result = false;
			}
			// False only when the controller threw. Its message has then already been shown in the
			// message box.
			return result;
		}

		// #####################################################
		private void CheckFreeSpace(string path)
		{
			// A null path, such as after a failed start, skips the check.
			if (path != null)
			{
				//Min 100MB free space
				int limit = 1024 * 1024;
				foreach (var info in DriveInfo.GetDrives())
				{
					// The drive is chosen by root prefix, so "C:\logs\a.zlf" matches "C:\". Only
					// the first matching drive that is short of space produces a message.
					if (path.StartsWith(info.Name))
					{
						if (info.TotalFreeSpace < 100 * limit)
						{
							this.MessageBoxMO.IsOk = false;
							this.MessageBoxMO.Text = string.Format("At least 100MB of free space on drive '{0}' required.{1}Available space: {2}MB.",
								info.Name,
								Environment.NewLine,
								(info.TotalFreeSpace / limit).ToString("0.00"));
							this.MessageBoxMO.IsVisible = true;
							break;
						}
					}
				}
			}
		}

		// #####################################################
		private void AppDocument_DetectedPortReceived(CommunicationPort communicationPort)
		{
			if (communicationPort != null)
			{
				// The update runs synchronously on the UI thread while the lock is held, so
				// concurrent callers are handled one after another.
				lock (this.locker)
				{
					this.Dispatcher.Invoke(new Action(() =>
						{
							foreach (CommunicationPort port in this.Ports)
							{
								if (port.Name == communicationPort.Name)
								{
									port.Text = communicationPort.Text;
									break;
								}
							}
						}));
				}
			}
		}
		#endregion

		#region Import/Export Specific Functionality

		private void SetUp()
		{
			// get app definition
			this.AppController = new AppController(null);

			// Handlers are attached before Init, so the controller's events are already routed
			// here once Init has finished.
			this.AppController.DataItemReceived += this.AppController_DataItemReceived;
			this.AppController.SourceFileReseted += this.AppController_SourceFileReseted;
			this.AppController.NotEnoughDiskSpace += this.AppController_NotEnoughDiskSpace;

			this.AppController.Init();

			this.InitializeColors();

			// Ports is replaced with a fresh collection from the controller. The later rescan and
			// detect commands then edit this instance in place.
			this.Ports = new ObservableCollection<CommunicationPort>(this.AppController.GetCommunicationPorts());

			// At construction UISO holds only defaults, so this match succeeds only if a port name
			// equals the default value. The saved port is applied later by
			// OnUISettingsSerializedChanged.
			foreach (CommunicationPort p in this.Ports)
			{
				if (p.Name == this.UISO.LastUsedSerialPort)
				{
					this.CurrentPort = p;
					break;
				}
			}
			this.IsPortsEnabled = true;
			this.IsFreqsEnabled = false;
		}

		private void AppController_NotEnoughDiskSpace()
		{
			// Raised by the controller when storage runs out. The capture is stopped, and State
			// changes only if the stop is confirmed, before the user is pointed at the temp
			// folder.
			if (this.AppController.AppDocument_Stopped())
			{
				this.State = AppDocumentStates.Stopped;
			}
			this.MessageBoxMO.IsOk = false;
			this.MessageBoxMO.Buttons = MessageBoxButtons.OK;
			this.MessageBoxMO.Text =
				string.Format(
				"Not enough free space. Trace stopped. {0}Delete some temp files in '{1}'",
				Environment.NewLine,
				Path.GetTempPath());
			this.MessageBoxMO.IsVisible = true;
		}

		private void AppController_SourceFileReseted(StorageHeader header)
		{
			this.ApplicationSO.FrameCount = 0;

			if (header != null)
			{
				this.TraceComment = header.Comment;
			}
			else
			{
				this.TraceComment = "";
			}

			this.TraceStarted = Tools.CurrentDateTime;

			// The listener is paused around the clear so that no new batch is added while the
			// views and the store are emptied. The clear runs synchronously on the UI thread.
			this.AppController.PauseListener();
			this.Dispatcher.Invoke(new Action(() =>
				{
					this.ClearZnifferFrames();
				}));
			this.AppController.ResumeListener();
		}

		private void InitializeColors()
		{
			// Colours are loaded only once. Without a file, ColorSettings stays null.
			if (this.ColorSettings == null)
			{
				string PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BraviZo\\Z-Wave Zniffer\\ColorSettings.xml");
				// This path is resolved against the current working directory, not the
				// executable's folder, and it is tried before the application data copy.
				string PATH1 = Path.GetFullPath("..\\..\\..\\..\\..\\Tools\\ZWaveZniffer\\ZWaveZnifferUI\\Xml\\ColorSettings.xml");

				if (File.Exists(PATH1))
				{
					this.LoadColors(PATH1);
				}
				//STANDART APPDATA FOLDER
				else if (File.Exists(PATH))
				{
					this.LoadColors(PATH);
				}
			}
		}

		private void LoadColors(string xmlFile)
		{
			XmlSerializer deserializer;
			XmlReader reader;
			deserializer = new XmlSerializer(typeof(ColorSettings));
			// Called only after File.Exists has succeeded. Deserialisation errors surface as
			// InvalidOperationException, which is caught below.
			reader = XmlReader.Create(xmlFile);
			try
			{
				this.ColorSettings = (ColorSettings)deserializer.Deserialize(reader);
			}
			catch (InvalidOperationException)
			{
				// A malformed file leaves the rows uncoloured, as a missing one does.
			}
			finally
			{
				reader.Close();
			}
		}

		public void ClearZnifferFrames()
		{
			// The views are reset before the shared store is cleared, and this must run on the UI
			// thread because the views are bound.
			this.MainTraceVM.ResetZnifferFrames();
			foreach (TraceViewModel watchVM in this.TraceViewModels)
				watchVM.ResetZnifferFrames();
			this.InnerZnifferFrames.Clear();
		}

		private void AppController_DataItemReceived(List<DataItem> dataItems, int totalBytes)
		{
			// Milliseconds since the current rate window began. For example, 90 frames counted
			// over tmp = 450 ms gives a period rate of 1000 × 90 / 450 = 200 frames per second.
			double tmp = (Tools.CurrentDateTime - this.TraceStartedPeriod).TotalMilliseconds;
			if (tmp > subPeriodCounter * subPeriod)
			{
				// Moves the next recalculation to the following 200 ms boundary. With tmp = 450
				// the counter becomes 3, so the next update waits until tmp passes 600.
				subPeriodCounter = (int)(tmp / this.subPeriod);
				subPeriodCounter++;

				// Shifts the history: tmp takes the value that was previously displayed, and
				// previous takes the value displayed now. The display then averages the new period
				// rate with that older value to smooth jumps.
				this.tmpFrameDensity = this.previousFrameDensity;
				this.previousFrameDensity = this.ApplicationSO.FramesDensity;
				this.periodFrameDensity = 1000.0d * (this.frameCountPeriod / tmp);

				this.tmpBytesDensity = this.previousBytesDensity;
				this.previousBytesDensity = this.ApplicationSO.BytesDensity;
				this.periodBytesDensity = 1000.0d * (this.bytesCountPeriod / tmp);
			}
			// After 3 seconds the window restarts. The counts of the current batch are added
			// afterwards, so they belong to the new window.
			if (tmp > 3000)
			{
				subPeriodCounter = 1;
				this.frameCountPeriod = 0;
				this.bytesCountPeriod = 0;
				this.TraceStartedPeriod = Tools.CurrentDateTime;
			}

			this.bytesCountPeriod += totalBytes;
			this.frameCountPeriod += dataItems.Count;
			List<int> lines = new List<int>();
			foreach (DataItem dataItem in dataItems)
			{
				lines.Add(dataItem.LineNo);
				// Frames are appended on the calling thread before any UI work. The views receive
				// only the line numbers and read the items from this shared store.
				this.InnerZnifferFrames.Add(dataItem);
			}
			// Invoke is synchronous, so the controller's thread waits until every view has taken
			// the batch. HasUnsavedData and the counters are updated on the UI thread as well.
			this.Dispatcher.Invoke(new Action(() =>
				{
					{
						if (this.State != AppDocumentStates.Opened)
						{
							this.HasUnsavedData = true;
						}
						this.ApplicationSO.FrameCount = this.InnerZnifferFrames.Count;
						this.ApplicationSO.BytesDensity = (int)((this.periodBytesDensity + this.tmpBytesDensity) / 2.0d);
						this.ApplicationSO.FramesDensity = (int)((this.periodFrameDensity + this.tmpFrameDensity) / 2.0d);
						// IsAddingFrames brackets each view's update, so the view can tell frames
						// being appended apart from other changes.
						this.MainTraceVM.IsAddingFrames = true;
						this.MainTraceVM.FramesReceivedInternal(lines);
						this.MainTraceVM.IsAddingFrames = false;

						foreach (TraceViewModel watchVM in this.TraceViewModels)
						{
							watchVM.IsAddingFrames = true;
							watchVM.FramesReceivedInternal(lines);
							watchVM.IsAddingFrames = false;
						}
					}
				})
				, DispatcherPriority.Normal);

			// Scrolling is queued at ContextIdle, behind the Normal-priority update above, so the
			// grids have added the rows before they are scrolled.
			this.Dispatcher.Invoke(new Action(() =>
				{
					if (this.ApplicationSO.IsAutoScroll)
					{
						this.MainTraceVM.ScrollToEnd = true;
						foreach (TraceViewModel watchVM in this.TraceViewModels)
							watchVM.ScrollToEnd = true;
					}
				})
				, DispatcherPriority.ContextIdle);
		}

		// #####################################################
		public void Closing()
		{
			// The controller is finalised before the UI state is captured. The collected settings
			// are written to mUISettingsSerialized for the host to read.
			this.AppController.Finalize();

			if ((this.CurrentPort != null) && (this.CurrentPort.Name != null))
			{
				this.UISO.LastUsedSerialPort = this.CurrentPort.Name;
			}

			this.UISO.MainGridStatusObject.FillFrom(this.MainTraceVM.GridSO);
			this.UISO.FilterObject.FillFrom(this.MainTraceVM.FilterSO.FilterObject);

			// Every watch writes into the same WatchGridStatusObject, so the last watch in
			// TraceViewModels decides the saved watch layout.
			foreach (TraceViewModel watchVM in this.TraceViewModels)
			{
				this.UISO.WatchGridStatusObject.FillFrom(watchVM.GridSO);
			}

			StringBuilder sb = new StringBuilder();
			StringWriter writer = new StringWriter(sb);

			try
			{
				// A serialisation error is swallowed, and the stored string then holds whatever
				// was written before the failure, possibly nothing.
				mUISerializer.Serialize(writer, this.UISO);
			}
			catch (Exception) { }
			finally
			{
				writer.Close();
			}

			// The backing field is set directly, so neither the reload in
			// OnUISettingsSerializedChanged nor a PropertyChanged notification is triggered while
			// the window closes.
			this.mUISettingsSerialized = sb.ToString();
		}

		#endregion

		#region MVVM Pattern support

		// #####################################################
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Notifies listeners that a property value has changed.
		/// <param name="propertyName" type="string">Name of the property used to notify listeners.</param>
		/// </summary>
		#region RaisePropertyChanged(string propertyName)
		protected void RaisePropertyChanged(string propertyName)
		{
			// The handler is copied to a local, so an unsubscribe on another thread between the
			// null check and the call cannot make the call fail.
			PropertyChangedEventHandler temp = this.PropertyChanged;

			if (temp != null)
			{
				temp(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#endregion
	}

	/*************************************************************************************/
}
