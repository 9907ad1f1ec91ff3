/*
 * Hosts a managed bootstrapper for the WiX Burn engine: it blocks a second concurrent run with a
 * machine-wide named mutex, then creates the installer window, starts detection and pumps the UI
 * dispatcher until the run ends. Detection callbacks record the related bundle version and which
 * features are absent, storing the latter in SOLVOFEN_FEATURE_* string variables that the planning
 * callback later reads back to choose feature states. The string variable
 * SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE is shared by several callbacks and decides whether
 * install-only steps such as status text run. Quiet runs start Install, Modify, Repair or
 * Uninstall straight from detection, while full-UI runs queue visual-state changes on the window's
 * Dispatcher. Engine progress and a timer-driven placeholder progress share _currentProgress under
 * _progressLock, and ExitCode carries the apply status to Engine.Quit.
 */
[assembly: Microsoft.Tools.WindowsInstallerXml.Bootstrapper.BootstrapperApplication(typeof(SnagitBA.SnagitBootstrapperApplication))]

namespace SnagitBA {
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.IO;
    using System.Windows;
    using System.Windows.Threading;
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
    using System.Collections.Generic;
    using System.Text;
    using System.ComponentModel;
    using System.Security.AccessControl;
    using System.Security.Principal;

    /// <summary>
    /// The managed BootstrapperApplication.
    /// </summary>
    public class SnagitBootstrapperApplication : BootstrapperApplication {

        /// <summary>
        /// Ceiling for the placeholder progress: the timer adds _fakeProgressStepAmount per
        /// interval until it reaches this value, so starting from 0 with a step of 1 every 10
        /// seconds it takes 330 seconds to reach 33.
        /// </summary>
        private const int _maxFakeProgress = 33;
        private const int _fakeProgressStepAmount = 1;
        /// <summary>
        /// Period of the placeholder progress timer, converted to milliseconds when the timer is
        /// created.
        /// </summary>
        private readonly TimeSpan _fakeProgressTimerInterval = TimeSpan.FromSeconds(10);

        public SnagitBootstrapperApplication()
        {
        }

        /// <summary>
        /// Win32 codes compared against the low 16 bits of engine statuses through HRESULT_CODE;
        /// ERROR_INSTALL_ALREADY_RUNNING is also used directly as the exit code when another
        /// instance holds the mutex.
        /// </summary>
        public enum ErrorCode {
            ERROR_FILE_NOT_FOUND = 0x2,    //* The system cannot find the file specified.
            ERROR_INVALID_BLOCK = 0x9,    //* The storage control block address is invalid.
            ERROR_INSTALL_USEREXIT = 0x642,    //* The user cancel the installation.
            ERROR_INSTALL_ALREADY_RUNNING = 0x652,    //* Another installation is already in progress.
            ERROR_SUSPECT_OUTOFDISKSPACE = 0x000013EC,    //* Suspected that installation failed because of insufficient disk space.
        }

        /// <summary>
        /// Compared against HRESULT_CODE of the apply status in OnApplyComplete to pick a
        /// requirements or disk-space message.
        /// </summary>
        public enum NetFxErrorCode {
            ERROR_DOES_NOT_MEET_SYSTEM_REQUIREMENTS = 5100,//* An error occurred while installing Microsoft .NET Framework Component: 5100 – ERROR_DOES_NOT_MEET_SYSTEM_REQUIREMENTS(Only Windows 8.1 and later).
                                                           //*Either operating system is below minimum, service pack level is below minimum, or a language update is missing. (Only Windows 7 and later).
        }

        /// <summary>
        /// Set on the UI thread in OnApplyComplete's finished path when the engine reports
        /// ApplyRestart.RestartRequired.
        /// </summary>
        public bool IsRestartRequired { get; set; }

        /// <summary>
        /// Read by OnShutdown, which then answers the engine with Result.Restart.
        /// </summary>
        public bool RestartOnClose { get; set; }

        /// <summary>
        /// Id of the package whose execution began most recently; OnApplyComplete uses it to tell
        /// whether a failing apply stopped in the .NET package.
        /// </summary>
        public string LastPackageId { get; set; } = string.Empty;

        /// <summary>
        /// Value handed to Engine.Quit; it stays 0 unless the mutex check fails or OnApplyComplete
        /// copies the raw apply status, which may be a negative HRESULT.
        /// </summary>
        public int ExitCode { get; set; }

        /// <summary>
        /// Created in RunSingleInstance even for quiet runs, since callbacks read its flags and
        /// queue UI work through its Dispatcher.
        /// </summary>
        private InstallerMainWindow _window;

        /// <summary>
        /// Latches to true once the Images feature is detected Local and is never reset, so only
        /// child features reported after that point are recorded.
        /// </summary>
        private bool _detectedImagesFeatureInstalled = false;

        /// <summary>
        /// Version of the most recently reported related bundle; while null,
        /// IsIncompatibleVersionInstalled returns false.
        /// </summary>
        private Version _detectedRelatedBundle = null;

        /// <summary>
        /// True when the command's Display is anything other than Full; chosen once in
        /// RunSingleInstance and used to skip all UI work.
        /// </summary>
        private bool _isQuietInstall;

        /// <summary>
        /// Last progress value shown or received, written by the timer thread and by
        /// OnExecuteProgress, so both access it only under _progressLock.
        /// </summary>
        private int _currentProgress;

        /// <summary>
        /// Keeps the source-location reset in OnResolveSource to a single attempt, so a retry that
        /// still cannot find the file does not loop.
        /// </summary>
        private bool _haveResetContainerLocation;

        /// <summary>
        /// Replaced on each StartFakeProgressTimer call and stopped from its own tick handler.
        /// </summary>
        private System.Timers.Timer _fakeProgressTimer;

        private readonly object _progressLock = new object();
 
        /// <summary>
        /// Run the bootstrapper application.
        /// </summary>
        protected override void Run() {
            // Command-line values must reach the engine variables and the resource culture must be
            // fixed before the window or detection reads them.
            Engine.Log(LogLevel.Verbose, "#@# Run... #@#");
            this.PassCommandLineArgs();
            this.ForceLanguage();

            // The Global prefix puts the mutex in the machine-wide namespace, so runs in different
            // sessions see the same object.
            string mutexId = string.Format("Global\\{0}", new object[] {
                 "{98426CCE-210A-4416-8578-A0D470A0065A}"
                });

            bool createdNew = false;
            try {
#pragma warning disable S1313 // Strings, integers, and longs should be auto-boxed
                // Granting full control to the world SID lets a run under another account open the
                // existing mutex and get createdNew false, rather than fail to open it.
                MutexAccessRule allowEveryoneRule = new MutexAccessRule(new SecurityIdentifier(
                      WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
                MutexSecurity mSec = new MutexSecurity();
                mSec.AddAccessRule(allowEveryoneRule);


                // The mutex is requested as initially owned and its handle stays open for the
                // whole of RunSingleInstance, which returns only after Dispatcher.Run ends; only
                // the creator runs the installer.
                using (new Mutex(true, mutexId, out createdNew, mSec)) {
                    if (createdNew) {
                        this.RunSingleInstance();
                    }
                }
            }
            catch (Exception ex) {
                this.Engine.Log(LogLevel.Standard, string.Format("Exception occurred: {0}", new object[] { ex.Message }));
                // createdNew still false here means the exception came before a mutex was
                // obtained, so the installer runs without the guard; setting createdNew true keeps
                // the finally block from reporting a concurrent install.
                if (createdNew == false)
                {
                    this.Engine.Log(LogLevel.Standard, string.Format("Exception occurred but since install did not occur, just to be safe, we will actuall launch the setup"));
                    createdNew = true;
                    this.RunSingleInstance();
                }                
            }
            finally {
                // Reached with createdNew false only when an existing mutex was opened; the run
                // then exits with 0x652 and shows a message box only in full display mode.
                if (!createdNew) {
                    this.Engine.Log(LogLevel.Error, string.Format("There is already an installation in progress, not installing the application."));
                    this.ExitCode = (int)ErrorCode.ERROR_INSTALL_ALREADY_RUNNING;
                    if (this.Command.Display == Display.Full) {
                        System.Windows.MessageBox.Show(string.Format(Properties.Resources.InstallAlreadyInProgress, Properties.Resources.ApplicationName), Properties.Resources.ApplicationName);
                    }
                }
            }
#pragma warning restore S1313 // Strings, integers, and longs should be auto-boxed

            // Quits with ExitCode, which is 0 unless the mutex check or OnApplyComplete changed
            // it.
            this.Engine.Quit(this.ExitCode);
        }

        /// <summary>
        /// Creates the window in every mode but shows it only for full display; Engine.Detect
        /// starts detection whose callbacks drive the rest, and Dispatcher.Run blocks this thread
        /// pumping UI messages until the dispatcher stops.
        /// </summary>
        protected void RunSingleInstance() {
            _isQuietInstall = (this.Command.Display != Display.Full);
            this._window = new InstallerMainWindow(this);
            // Closing the window ends the run through OnWindowClosed, which quits with 0.
            this._window.Closed += this.OnWindowClosed;
            if (!_isQuietInstall)
            {
                _window.Show();
            }
            this.Engine.Detect();
            Dispatcher.Run();
        }

        /// <summary>
        /// Launches the main executable from the resolved install directory without the shell; any
        /// failure, including a missing file, is swallowed and nothing is returned.
        /// </summary>
        public void StartSnagit() {
            try {
                var process = new Process()
                {
                    StartInfo = { FileName = GetInstallDir() + @"\Snagit32.exe", UseShellExecute = false }
                };

                process.Start();
            } catch {
                // program may fail this silently, this is just to start snagit once this program finishes.
            }

        }

        /// <summary>
        /// Reads the ProgramFiles6432Folder variable through GetString and returns it without
        /// formatting.
        /// </summary>
        public string DesiredProgramFilesPath()
        {
            return this.GetString("ProgramFiles6432Folder");
        }

        /// <summary>
        /// Passing INSTALLDIR through Engine.FormatString expands any [Variable] references it
        /// contains before the path is used.
        /// </summary>
        public string GetInstallDir()
        {
            return this.Engine.FormatString(this.GetString("INSTALLDIR"));
        }

        /// <summary>
        /// Launch all commandline arguments as String Variables
        /// This is for things we receive from the feature selection prompt, 
        /// but apparently could be applied to anything
        /// </summary>
        private void PassCommandLineArgs() {
            // Each argument must split on '=' into exactly two non-empty parts, so "A=B=C", "=B"
            // or a bare flag become an empty pair and are filtered out. Only names the engine
            // already knows are set: a string variable takes the raw text, otherwise a numeric
            // variable takes the value only if it parses as a long. Example: "X=12" on a numeric X
            // sets 12, while "X=abc" leaves it unchanged.
            Engine.Variables<string> sVariables = Engine.StringVariables;
            Engine.Variables<long> lVariables = Engine.NumericVariables;
            foreach (var x in Command.GetCommandLineArgs().Select(x => {
                Engine.Log(LogLevel.Verbose, string.Format("#@# CommandLineArg: {0} #@#", x));

                var elements = x.Split('=');
                return elements.Count() == 2
                    ? new KeyValuePair<string, string>(elements[0], elements[1])
                    : new KeyValuePair<string, string>(string.Empty, string.Empty);
            }).Where(x => !string.IsNullOrEmpty(x.Key) && !string.IsNullOrEmpty(x.Value)
            )) {

                // String variables win: a name present in both collections is always set as text.
                if (sVariables.Contains(x.Key)) {
                    sVariables[x.Key] = x.Value;
                }
                else if (lVariables.Contains(x.Key) && long.TryParse(x.Value, out var number)) {
                    lVariables[x.Key] = number;
                }
            }
        }

        /// <summary>
        /// Returns true when an older bundle of the same major version is being installed over a
        /// newer one, or when major, minor and build match but the revision differs; missing
        /// versions count as compatible.
        /// </summary>
        private bool IsIncompatibleVersionInstalled() {
            var version = this.GetString(@"WixBundleVersion");
            // NormalizeVersion pads to four parts so Build and Revision are 0 rather than -1 when
            // compared with the detected version; a non-numeric part makes the Version constructor
            // throw.
            var wixBundleVersion = string.IsNullOrEmpty(version) ? null : new Version(NormalizeVersion(version));
            if (wixBundleVersion == null || _detectedRelatedBundle == null) {
                Engine.Log(LogLevel.Verbose, string.Format("#@# IsIncompatibleVersionInstalled: WixBundleVersion '{0}' or _detectedRelatedBundle '{1}' not found #@#",
                    new object[] {
                        version,
                        _detectedRelatedBundle
                    }));
                return false;
            }
            else {
                Engine.Log(LogLevel.Verbose, string.Format("#@# IsIncompatibleVersionInstalled {0}:{1} #@#",
                    new object[] {
                        _detectedRelatedBundle,
                        wixBundleVersion
                    }));
            }

            var uninstallScenario = Command.Action == LaunchAction.Install
                && wixBundleVersion.Major == _detectedRelatedBundle.Major
                && wixBundleVersion < _detectedRelatedBundle;
            var incompatibleVersionScenario = wixBundleVersion.Major == _detectedRelatedBundle.Major
                && wixBundleVersion.Minor == _detectedRelatedBundle.Minor
                && wixBundleVersion.Build == _detectedRelatedBundle.Build
                && wixBundleVersion.Revision != _detectedRelatedBundle.Revision;

            return uninstallScenario | incompatibleVersionScenario;
        }

        private static string NormalizeVersion(string version) {
            version = string.IsNullOrEmpty(version) ? "0" : version;

            var versionNumbers = version.Split('.').ToList();

            // For Version Class, number of values should 2-4.
            var count = versionNumbers.Count <= 4 ? versionNumbers.Count : 4;

            var normalizedVersion = new StringBuilder();
            for (var i = 0; i < count; i++) {
                normalizedVersion.Append(i == 0 ? versionNumbers[i] : "." + versionNumbers[i]);
            }

            for (var i = 0; i < 4 - versionNumbers.Count; i++) {
                normalizedVersion.Append(".0");
            }

            return normalizedVersion.ToString();
        }

        /// <summary>
        /// Each call builds a new timer and overwrites the field; with AutoReset true, Elapsed
        /// keeps firing on a thread-pool thread until the tick handler stops it.
        /// </summary>
        private void StartFakeProgressTimer() {
            Engine.Log(LogLevel.Verbose, "#@# StartFakeProgressTimer #@#");
            _fakeProgressTimer = new System.Timers.Timer(_fakeProgressTimerInterval.TotalMilliseconds);
            _fakeProgressTimer.AutoReset = true;
            _fakeProgressTimer.Elapsed += this.FakeProgressTimerTick;
            _fakeProgressTimer.Start();
        }

        /// <summary>
        /// Runs under _progressLock so it cannot interleave with OnExecuteProgress. It stops once
        /// progress has reached the cap, the window shows an error or a cancel is underway.
        /// Example: at 32 the next value 33 is clamped to the cap, shown, and the timer stopped; if
        /// engine progress has already set 40, the first check stops it without changing the bar.
        /// </summary>
        private void FakeProgressTimerTick(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs) {
            lock (_progressLock) {
                if (_currentProgress >= _maxFakeProgress || _window.HasError || _window.IsCancelling) {
                    Engine.Log(LogLevel.Verbose, string.Format("#@# FakeProgressTimerStop SignalTime={0} #@#", elapsedEventArgs.SignalTime));
                    _fakeProgressTimer.Stop();
                    return;
                }

                var newProgress = _currentProgress + _fakeProgressStepAmount;
                if (newProgress >= _maxFakeProgress) {
                    Engine.Log(LogLevel.Verbose, string.Format("#@# FakeProgressTimerStop SignalTime={0} #@#", elapsedEventArgs.SignalTime));
                    newProgress = _maxFakeProgress;
                    _fakeProgressTimer.Stop();
                }

                // WPF controls may only be touched on their own thread, so the update is queued to
                // the window's dispatcher; newProgress is a local copy, so later changes to
                // _currentProgress do not alter the queued value.
                this._window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                    _window.SetProgressLevel(newProgress);
                }));

                _currentProgress = newProgress;
            }
        }

        /// <summary>
        /// Pins resource lookups to en-US regardless of the system's UI culture.
        /// </summary>
        private void ForceLanguage() {
            Properties.Resources.Culture = new CultureInfo("en-US");
        }
        #region IBootstrapperApplication Overrides

        /// <summary>
        /// The switch to the progress view is queued, but the cancel check runs at once on the
        /// callback thread, letting the window replace Result before the engine proceeds.
        /// </summary>
        protected override void OnApplyBegin(ApplyBeginEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnApplyBegin {0} #@#", new object[] { args.Result }));

            _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_ProgressVisible", true);
                _window.SetupProgressPanelState();
            }));

            args.Result = _window.CheckForCancelMessage(args.Result);
            base.OnApplyBegin(args);
        }

        protected override void OnExecutePackageBegin(ExecutePackageBeginEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnExecutePackageBegin {0},{1},{2} #@#", new object[] {
                args.PackageId,
                args.ShouldExecute,
                args.Result
            }));

            // Recorded before any filtering so OnApplyComplete sees every package, including ones
            // run during uninstall.
            this.LastPackageId = args.PackageId;

            // Status text is changed only while the internal state is Install, Modify or Repair;
            // the .NET package and the main packages each get their own text, and any other
            // package leaves it unchanged.
            var internalState = this.GetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE");
            if (internalState.Equals("Install", StringComparison.Ordinal) ||
                internalState.Equals("Modify", StringComparison.Ordinal) ||
                internalState.Equals("Repair", StringComparison.Ordinal)) {
                _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(delegate {
                    if (args.PackageId.Equals(Constants.DotNetPackageId, StringComparison.Ordinal)) {
                        _window.SetInstallStatus(Properties.Resources.ProgressDialog_ActionTextBlock_InstallingDotNet);
                    }
                    if (Constants.SnagitInstallerPackageId.Any(x => args.PackageId.Equals(x, StringComparison.Ordinal))) {
                        _window.SetInstallStatus(Properties.Resources.ProgressDialog_ActionTextBlock_InstallingSnagit);
                    }
                }));
            }
            base.OnExecutePackageBegin(args);
        }

        protected override void OnExecutePackageComplete(ExecutePackageCompleteEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnExecutePackageComplete {0},{1},{2},{3} #@#", new object[] {
                args.PackageId,
                args.Restart,
                args.Result,
                args.Status
            }));

            //This is for a workaround where the TEM pin won't work with the feature set, so we have specific properties to set if the main msi does something
            if (Constants.SnagitInstallerPackageId.Any(x => args.PackageId.Equals(x, StringComparison.Ordinal)) && args.Status == 0) {
                this.SetString("ExtraStepsState", "install");
            }

            var internalState = this.GetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE");
            if (internalState.Equals("Install", StringComparison.Ordinal) ||
                internalState.Equals("Modify", StringComparison.Ordinal) ||
                internalState.Equals("Repair", StringComparison.Ordinal)) {
                // Records a successful .NET package run in FORCE_DOTNET_ALREADY_INSTALLED, but
                // only during Install, Modify or Repair.
                if (args.PackageId.Equals(Constants.DotNetPackageId, StringComparison.Ordinal) && args.Status == 0) {
                    this.SetString("FORCE_DOTNET_ALREADY_INSTALLED", "1");
                }
            }
            base.OnExecutePackageComplete(args);
        }

        /// <summary>
        /// Keeps the low 16 bits, where a Win32-facility HRESULT carries its Win32 code. Example:
        /// 0x80070642 &amp; 0xFFFF = 0x642, ERROR_INSTALL_USEREXIT.
        /// </summary>
        private int HRESULT_CODE(int hresult)
        {
            return hresult & 0xFFFF;
        }

        protected override void OnApplyComplete(ApplyCompleteEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnApplyComplete {0},{1},{2} #@#", new object[] {
                args.Restart,
                args.Result,
                args.Status
            }));

            // Stores the raw apply status; in quiet mode it is passed straight to Engine.Quit,
            // while in UI mode it only selects the panel.
            ExitCode = args.Status;

            // check if we're in full install mode, otherwise die silently
            if (!_isQuietInstall)
            {
                // A user exit counts as finished, not failed: status 0x80070642 is negative as an
                // int, but its code 0x642 matches, so the finished panel is shown. Both branches
                // do nothing if an error is already on screen, for example from OnError.
                if (ExitCode >= 0 || HRESULT_CODE(ExitCode) == (int)ErrorCode.ERROR_INSTALL_USEREXIT)
                {
                    _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                        if (!_window.HasError) {
                            IsRestartRequired = args.Restart == ApplyRestart.RestartRequired;
                            _window.CloseCancelWindow();
                            VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_FinishedVisible", true);
                            _window.SetupFinishedPanelState();
                        }
                    }));
                }
                else
                {
                    _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                        if (!_window.HasError) {
                            // Show the error message to the user
                            var code = HRESULT_CODE(ExitCode);
                            Version windowsVersion = null;
                            try {
                                windowsVersion = Environment.OSVersion.Version;
                            }
#pragma warning disable RCS1075 // Avoid empty catch clause that catches System.Exception.
                            catch (Exception) {
                            }
#pragma warning restore RCS1075 // Avoid empty catch clause that catches System.Exception.

                            {
                                // OS version 6.3 is Windows 8.1; a 5100 failure there while the
                                // .NET package ran last gets the 8.1-specific message, while 5100
                                // elsewhere or code 9 falls to the disk-space message.
                                if (windowsVersion != null && windowsVersion.Major == 6 && windowsVersion.Minor == 3 && this.LastPackageId == Constants.DotNetPackageId && code == (int)NetFxErrorCode.ERROR_DOES_NOT_MEET_SYSTEM_REQUIREMENTS) {
                                    _window.ViewModel.ErrorMessageVM.ErrorCode = string.Format(Properties.Resources.ErrorPanel_ErrorCode, code);
                                    _window.ViewModel.ErrorMessageVM.ErrorMessage = Properties.Resources.ErrorPanel_Net81Requirement;
                                }
                                else if (code == (int)NetFxErrorCode.ERROR_DOES_NOT_MEET_SYSTEM_REQUIREMENTS || code == (int)ErrorCode.ERROR_INVALID_BLOCK) {
                                    _window.ViewModel.ErrorMessageVM.ErrorCode = string.Format(Properties.Resources.ErrorPanel_ErrorCode, code);
                                    _window.ViewModel.ErrorMessageVM.ErrorMessage = Properties.Resources.ErrorPanel_MayBeOutOfDiskSpace;
                                }
                                else {
                                    // Win32Exception supplies the system's text for the code; when
                                    // that text is empty a generic message is shown with the
                                    // engine log path, the only branch that sets LogFile.
                                    string errorMessage = new Win32Exception(code).Message;
                                    if (string.IsNullOrEmpty(errorMessage)) {
                                        _window.ViewModel.ErrorMessageVM.ErrorCode = Properties.Resources.ErrorPanel_Error;
                                        _window.ViewModel.ErrorMessageVM.ErrorMessage = Properties.Resources.ErrorPanel_GeneralError;
                                        _window.ViewModel.ErrorMessageVM.LogFile = Engine.StringVariables.Contains("WixBundleLog") ? Engine.StringVariables["WixBundleLog"] : string.Empty;
                                    }
                                    else {
                                        _window.ViewModel.ErrorMessageVM.ErrorCode = string.Format(Properties.Resources.ErrorPanel_ErrorCode, code);
                                        _window.ViewModel.ErrorMessageVM.ErrorMessage = errorMessage;
                                    }
                                }
                            }
                            // HasError is set after the message so later handlers that check it
                            // leave this panel in place.
                            _window.HasError = true;
                            VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_ErrorVisible", true);
                        }
                    }));

                }
            }
            else {
                Engine.Quit(ExitCode);
            }

            // Prevent calls from being hung up on the dispatcher
            Dispatcher.ExitAllFrames();
            base.OnApplyComplete(args);
        }

        /// <summary>
        /// For the main packages, once Images is detected Local, each listed child feature found
        /// Absent writes "0" into its SOLVOFEN_FEATURE_* variable for OnPlanMsiFeature to read.
        /// Because detection runs after PassCommandLineArgs, an absent feature ends up "0" even if
        /// the command line set another value. Features reported before Images, or when Images is
        /// not Local, change nothing.
        /// </summary>
        protected override void OnDetectMsiFeature(DetectMsiFeatureEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnDetectMsiFeature {0},{1},{2},{3} #@#", new object[] {
                args.FeatureId,
                args.PackageId,
                args.Result,
                args.State
            }));

	        if (Constants.SnagitInstallerPackageId.Any(x => args.PackageId.Equals(x, StringComparison.Ordinal))) {
                var id = args.FeatureId;
                if (id == "Images" && args.State == FeatureState.Local) { _detectedImagesFeatureInstalled = true; }

                //If 'Images' is not installed, then none of the child features matter
                if (_detectedImagesFeatureInstalled) {
                    switch (id) {
                        case "SnagIt_Printer":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_PRINTER", "0");
                            }
                            break;
                        case "Explorer_Menu_Extension":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_EXPLORERMENU", "0");
                            }
                            break;
                        case "Allow_Shared_Library":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW", "0");
                            }
                            else {
                                // Unlike the other features, a present shared-library feature
                                // clears its variable to empty, so it is planned Local instead of
                                // keeping an earlier "0".
                                this.SetString("SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW", "");
                            }
                            break;
                        case "Accessory_Word":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_WORDACCESSORY", "0");
                            }
                            break;
                        case "Accessory_Excel":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_EXCELACCESSORY", "0");
                            }
                            break;
                        case "Accessory_PowerPoint":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_POWERPOINTACCESSORY", "0");
                            }
                            break;
                        case "Accessory_Screeencast":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_SCREENCASTACCESSORY", "0");
                            }
                            break;
                        case "Accessory_Relay":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_RELAYACCESSORY", "0");
                            }
                            break;
                        case "Accessory_CS":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY", "0");
                            }
                            break;
                        case "Accessory_Youtube":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_YOUTUBEACCESSORY", "0");
                            }
                            break;
                        case "Accessory_GoogleDrive":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY", "0");
                            }
                            break;
                        case "Accessory_Dropbox":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_DROPBOXACCESSORY", "0");
                            }
                            break;
                        case "Accessory_OneNote2013":
                            if (args.State == FeatureState.Absent) {
                                this.SetString("SOLVOFEN_FEATURE_ONENOTE2013ACCESSORY", "0");
                            }
                            break;
                    }
                }
            }

            base.OnDetectMsiFeature(args);
        }

        /// <summary>
        /// For a main package the branches run in order: an incompatible version shows an error or
        /// quits with 1; a blocked window shows the running page; otherwise the page or quiet
        /// action depends on whether the package is installed. Then, for any package, an absent
        /// .NET package during an install-type state starts the download status and placeholder
        /// progress.
        /// </summary>
        protected override void OnDetectPackageComplete(DetectPackageCompleteEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnDetectPackageComplete: PackageId={0}, {1},{2} #@#",
                new object[] { args.PackageId,
                            args.State,
                            args.Status}));

            if (Constants.SnagitInstallerPackageId.Any(x => args.PackageId.Equals(x, StringComparison.Ordinal))) {
                if (IsIncompatibleVersionInstalled()) {
                    if (!_isQuietInstall)
                    {
                        // UI mode shows the uninstall-required error with the detected version;
                        // quiet mode logs and quits with 1 at once.
                        _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                            _window.ViewModel.ErrorMessageVM.ErrorCode = Properties.Resources.ErrorPanel_Error;
                            _window.ViewModel.ErrorMessageVM.ErrorMessage = string.Format(Properties.Resources.ErrorPanel_UninstallRequired, _detectedRelatedBundle);
                            _window.HasError = true;
                            VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_ErrorVisible", true);
                        }));
                    }
                    else
                    {
                        Engine.Log(LogLevel.Error, "Incompatible version detected.");
                        Engine.Quit(1);
                    }
                }
                else if (this._window.IsBlocked) {
                    _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                        Engine.Log(LogLevel.Verbose, "#@# OnDetectPackageComplete: window.IsBlocked: GoToElementState: SnagitIsRunningVisible #@#");
                        VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_SnagitIsRunningVisible", true);
                    }));

                    // Present or Obsolete means the product is already installed, so the blocked
                    // run is recorded as Uninstall, otherwise as Install; quiet runs then quit
                    // with 1.
                    if (PackageState.Present.Equals(args.State) || PackageState.Obsolete.Equals(args.State)) {
                        this.SetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Uninstall");
                    }
                    else {
                        this.SetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Install");
                    }

                    if (_isQuietInstall) {
                        Engine.Quit(1);
                    }
                }
                else {
                    Engine.Log(LogLevel.Verbose,
                               string.Format("#@# OnDetectPackageComplete: PackageState={0} #@#",
                                            args.State));
                    Engine.Log(LogLevel.Verbose,
                               string.Format("#@# OnDetectPackageComplete: PackageState={0} #@#",
                                            Command.Action));

                    // An installed package leads to the modify/repair/uninstall page, going
                    // straight to its remove view when the command asked for Uninstall; quiet runs
                    // follow Command.Action, and any other action, such as Install over an
                    // installed product, quits with 0.
                    if (PackageState.Present.Equals(args.State) || PackageState.Obsolete.Equals(args.State)) {
                        if (!_isQuietInstall) {
                            _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                                Engine.Log(LogLevel.Verbose, string.Format("#@# OnDetectPackageComplete: GoToElementState: {0} #@#", "MainPage_ModifyRepairUninstallVisible"));
                                VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_ModifyRepairUninstallVisible", true);
                                if (Command.Action == LaunchAction.Uninstall) {
                                    this.SetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Uninstall");
                                    VisualStateManager.GoToElementState(_window.ModifyRepairUninstallPanel.MainGrid, "ModifyRepairUninstall_RemovePageVisible", true);
                                }
                            }));
                        }
                        else {
                            //executing where launch action has been specified as one of the supported actions
                            if (Command.Action == LaunchAction.Uninstall) {

                                this.SetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Uninstall");
                                this.Uninstall();
                            }
                            else if (Command.Action == LaunchAction.Modify) {
                                this.SetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Modify");
                                this.Modify();
                            }
                            else if (Command.Action == LaunchAction.Repair) {
                                this.SetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Repair");
                                this.Repair();
                            }
                            else {
                                Engine.Quit(0);
                            }
                        }
                    }
                    else {
                        // A package not present gets the install page, or in quiet mode starts
                        // Install only when the command asked for it, otherwise quits with 0.
                        if (!_isQuietInstall)
                        {
                            _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                                VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_InstallVisible", true);
                            }));
                        }
                        else
                        {
                            if (Command.Action == LaunchAction.Install) {
                                this.SetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE", "Install");
                                this.Install();
                            }
                            else {
                                Engine.Quit(0);
                            }
                        }
                    }

                }
            }

            // The state is read as it stands when this package's detection completes, so it
            // reflects only what the command line or an earlier main-package detection already
            // set.
            var internalState = this.GetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE");
            if (internalState.Equals("Install", StringComparison.Ordinal) ||
                internalState.Equals("Modify", StringComparison.Ordinal) ||
                internalState.Equals("Repair", StringComparison.Ordinal)) {
                if (args.PackageId.Equals(Constants.DotNetPackageId, StringComparison.Ordinal) && args.State == PackageState.Absent) {
                        // The timer is started inside the queued delegate, so its creation runs on
                        // the UI thread after the status text changes.
                        _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                        _window.SetInstallStatus(Properties.Resources.ProgressDialog_ActionTextBlock_DownloadingDotNet);
                        StartFakeProgressTimer();
                    }));
                    
                }
            }
            base.OnDetectPackageComplete(args);
        }

        protected override void OnDetectRelatedBundle(DetectRelatedBundleEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnDetectRelatedBundle {0},{1},{2},{3},{4},{5},{6} #@#", new object[] {
                args.BundleTag,
                args.Operation,
                args.PerMachine,
                args.ProductCode,
                args.RelationType,
                args.Result,
                args.Version
            }));

            // Overwritten on every report, so with several related bundles the last one reported
            // is what the compatibility check uses.
            _detectedRelatedBundle = args.Version;

            if (args.Operation == RelatedOperation.MajorUpgrade) {
                // On a major upgrade, UPGRADINGPRODUCTCODE gets the same GUID string used in the
                // mutex name and UPGRADE_1 gets the related product code.
                this.SetString("UPGRADINGPRODUCTCODE", "{98426CCE-210A-4416-8578-A0D470A0065A}");
                this.SetString("UPGRADE_1", args.ProductCode);
            }

            base.OnDetectRelatedBundle(args);
        }

        protected override void OnDetectRelatedMsiPackage(DetectRelatedMsiPackageEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnDetectRelatedMsiPackage {0},{1},{2},{3},{4},{5} #@#", new object[] {
                args.Operation,
                args.PackageId,
                args.PerMachine,
                args.ProductCode,
                args.Result,
                args.Version
            }));

            // Same handling as related bundles; both callbacks write UPGRADE_1, so the last
            // major-upgrade report wins.
            if (args.Operation == RelatedOperation.MajorUpgrade) {
                this.SetString("UPGRADINGPRODUCTCODE", "{98426CCE-210A-4416-8578-A0D470A0065A}");
                this.SetString("UPGRADE_1", args.ProductCode);
            }

            base.OnDetectRelatedMsiPackage(args);
        }

        protected override void OnError(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs args) {
            Engine.Log(LogLevel.Error, string.Format("#@# OnError {0},{1},{2},{3},{4},{5},{6} #@#", new object[] {
                args.Data,
                args.ErrorCode,
                args.ErrorMessage,
                args.ErrorType,
                args.PackageId,
                args.Result,
                args.UIHint
            }));

            // Unlike the other error panels this one ignores HasError and overwrites any message
            // already shown; ErrorCode is compared unmasked, so only an exact 0x642 gets the
            // user-cancelled text.
            _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                _window.ViewModel.ErrorMessageVM.ErrorCode = string.Format(Properties.Resources.ErrorPanel_ErrorCode, args.ErrorCode);
                _window.ViewModel.ErrorMessageVM.ErrorMessage = (args.ErrorCode != (int)ErrorCode.ERROR_INSTALL_USEREXIT)
                        ? args.ErrorMessage
                        : Properties.Resources.ErrorPanel_UserCanceledTextBlock;
                _window.HasError = true;
                VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_ErrorVisible", true);
            }));

            base.OnError(args);
        }

        protected override void OnExecuteProgress(ExecuteProgressEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnExecuteProgress {0},{1},{2},{3} #@#", new object[] {
                args.OverallPercentage,
                args.PackageId,
                args.ProgressPercentage,
                args.Result
            }));

            // Under the lock the UI update is queued only when the overall percentage changed and
            // no error is shown, but _currentProgress is always updated; a value of 33 or more
            // also makes the next placeholder tick stop its timer.
            lock (_progressLock) {
                if (!_window.HasError && args.OverallPercentage != _currentProgress) {
                    _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                        VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_ProgressVisible", true);
                        _window.IsWorking = true;
                        _window.SetupProgressPanelState();
                        _window.SetProgressLevel(args.OverallPercentage);
                    }));
                }
                _currentProgress = args.OverallPercentage;
            }
            // The cancel check runs outside the lock on every call, even when nothing was queued.
            args.Result = _window.CheckForCancelMessage(args.Result);

            base.OnExecuteProgress(args);
        }

        protected override void OnPlanComplete(PlanCompleteEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnPlanComplete {0} #@#", new object[] {
                args.Status
            }));

            // A non-negative plan status marks the window as working and starts apply with no
            // parent window handle; a failed plan quits with its status.
            if (args.Status >= 0) {
                _window.IsWorking = true;
                Engine.Apply(IntPtr.Zero);
            }
            else {
                Engine.Quit(args.Status);
            }

            base.OnPlanComplete(args);
        }

        protected override void OnPlanPackageBegin(PlanPackageBeginEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnPlanPackageBegin {0},{1},{2} #@#", new object[] {
                args.PackageId,
                args.State,
                args.Result
            }));

            // A Repair request for the .NET package is changed to None, so repairing leaves that
            // package untouched while others are repaired.
            if (args.State == RequestState.Repair && args.PackageId.Equals(Constants.DotNetPackageId, StringComparison.Ordinal)) {
                args.State = RequestState.None;
            }

            base.OnPlanPackageBegin(args);
        }

        protected override void OnPlanMsiFeature(PlanMsiFeatureEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnPlanMsiFeature {0},{1},{2},{3} #@#", new object[] {
                args.FeatureId,
                args.PackageId,
                args.Result,
                args.State
            }));


            if (Constants.SnagitInstallerPackageId.Any(x => args.PackageId.Equals(x, StringComparison.Ordinal))) {

                var internalState = this.GetString("SOLVOFEN_BOOTSTRAPPER_INTERNAL_STATE");

                // During Install or Modify every main-package feature is planned Local, and a
                // listed feature becomes Absent only when its variable is exactly "0". Example:
                // "", "1" or an unset variable leaves it Local; unlisted features stay Local.
                // Repair and Uninstall keep the engine's planned state.
                if (string.Compare(internalState, "Install") == 0 || string.Compare(internalState, "Modify") == 0) {
                    var id = args.FeatureId;
                    
                    args.State = FeatureState.Local;
                    switch (id) {
                        case "SnagIt_Printer":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_PRINTER"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }
                            break;
                        case "Explorer_Menu_Extension":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_EXPLORERMENU"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }
                            break;
                        case "Allow_Shared_Library":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_SHARED_LIBRARY_ALLOW"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }
                            break;
                        case "Accessory_Word":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_WORDACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }
  
                            break;
                        case "Accessory_Excel":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_EXCELACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }

                            break;
                        case "Accessory_PowerPoint":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_POWERPOINTACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }

                            break;
                        case "Accessory_Screeencast":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_SCREENCASTACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }

                            break;
                        case "Accessory_Relay":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_RELAYACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }

                            break;
                        case "Accessory_CS":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_CAMTASIASTUDIOACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }

                            break;
                        case "Accessory_Youtube":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_YOUTUBEACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }

                            break;
                        case "Accessory_GoogleDrive":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_GOOGLEDRIVEACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }

                            break;
                        case "Accessory_Dropbox":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_DROPBOXACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }

                            break;
                        case "Accessory_OneNote2013":
                            if (string.Compare(this.GetString("SOLVOFEN_FEATURE_ONENOTE2013ACCESSORY"), "0") == 0) {
                                args.State = FeatureState.Absent;
                            }

                            break;
                    }
                }
            }

            base.OnPlanMsiFeature(args);
        }

        protected override void OnProgress(ProgressEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnProgress {0},{1},{2},{3} #@#", new object[] {
                args.OverallPercentage,
                args.OverallPercentage,
                args.ProgressPercentage,
                args.Result
            }));

            // Only gives the window a chance to replace Result with a cancel; no progress is shown
            // from here.
            args.Result = _window.CheckForCancelMessage(args.Result);
            base.OnProgress(args);
        }

        protected override void OnResolveSource(ResolveSourceEventArgs args) {
            Engine.Log(LogLevel.Verbose, string.Format("#@# OnResolveSource {0},{1},{2},{3},{4} #@#", new object[] {
                args.DownloadSource,
                args.LocalSource,
                args.PackageOrContainerId,
                args.PayloadId,
                args.Result
            }));

            // Per Work Item 1715449: After restart, the WOW64 redirection triggers an Insight File Not Found error when the installer attempts to install the NetFx40Web package.
            // To work around a root cause of this bug (which is that the after the reboot the "#" is missing from the source location, causing the resolved
            // file name to be "x86} setup..." rather than "{x86#} setup..."), set the local file location of the container to the original source location
            // in the WixBundleOriginalSource wix var. This step should only be performed when this event is fired for the donwload of the required
            // container, which can be identified by the WixAttachedContainer location.
            if (!_haveResetContainerLocation && string.Compare(args.PackageOrContainerId, "WixAttachedContainer", StringComparison.Ordinal) == 0 && !File.Exists(args.LocalSource) && Engine.StringVariables.Contains("WixBundleOriginalSource")) {
                // Points the container at WixBundleOriginalSource and returns Retry so the engine
                // resolves it again from there; the flag limits this to one attempt.
                Engine.SetLocalSource(args.PackageOrContainerId, args.PayloadId, Engine.StringVariables["WixBundleOriginalSource"]);
                _haveResetContainerLocation = true;
                args.Result = Result.Retry;
            }

            // The .NET payload is always fetched by download rather than from a local source.
            if (!string.IsNullOrEmpty(args.PayloadId) && args.PayloadId.Equals(Constants.DotNetPackageId, StringComparison.Ordinal)) {
                args.Result = Result.Download;
            }

            // The cancel check runs last, so it can replace either Result set above.
            args.Result = _window.CheckForCancelMessage(args.Result);
            base.OnResolveSource(args);
        }

        protected override void OnCachePackageComplete(CachePackageCompleteEventArgs args) {
            var originalSource = Engine.StringVariables.Contains("WixBundleOriginalSource") ? Engine.StringVariables["WixBundleOriginalSource"] : string.Empty;
            // Caching failed with file not found and the original bundle path is known but no
            // longer exists, so an error naming that path is shown unless another error is already
            // on screen.
            if (HRESULT_CODE(args.Status) == (int)ErrorCode.ERROR_FILE_NOT_FOUND && !string.IsNullOrEmpty(originalSource) && !File.Exists(originalSource)) {
                _window.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ThreadStart(() => {
                    if (!_window.HasError) {
                        _window.ViewModel.ErrorMessageVM.ErrorCode = Properties.Resources.ErrorPanel_Error;
                        _window.ViewModel.ErrorMessageVM.ErrorMessage = string.Format(Properties.Resources.ErrorPanel_OriginalSourceMissing, new object[] {
                                originalSource
                            });
                        _window.HasError = true;
                        VisualStateManager.GoToElementState(_window.MainGrid, "MainPage_ErrorVisible", true);
                    }
                }));
            }
            args.Result = _window.CheckForCancelMessage(args.Result);
        }

        protected override void OnShutdown(ShutdownEventArgs args) {
            // Result.Restart asks the engine to restart on shutdown; otherwise the engine's own
            // Result is kept.
            args.Result = RestartOnClose ? Result.Restart : args.Result;
            base.OnShutdown(args);
        }

        private void OnWindowClosed(object sender, EventArgs e) {
            // Closing the window always quits with 0, independent of ExitCode.
            this.Engine.Quit(0);
        }
        #endregion
    }
}
