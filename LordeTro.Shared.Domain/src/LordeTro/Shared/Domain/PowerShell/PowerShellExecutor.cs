namespace LordeTro.Shared.Domain.PowerShell
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Management.Automation;
    using System.Management.Automation.Runspaces;
    using System.Security;
    using System.Security.Authentication;
    using App;
    using LordeTro.Shared.Infrastructure;
    using LordeTro.Shared.Infrastructure.Interfaces;

    /// <summary>
    /// Executes PowerShell commands and converts the results to entities.
    /// </summary>
    public sealed class PowerShellExecutor
    {
        #region Constants and Fields

        /// <summary>
        /// The timeout for PowerShell commands.
        /// </summary>
        private const int CommandTimeoutInSeconds = 300;

        /// <summary>
        /// The default instance name of the PowerShellExecutor.
        /// </summary>
        private const string DefaultInstanceName = "default";

        /// <summary>
        /// The PowerShell Exchange Admin snapin name.
        /// </summary>
        private const string ExchangeAdminSnapinName =
            "Microsoft.Exchange.Management.PowerShell.Admin";

        /// <summary>
        /// Static collection of PowerShellExecutor instances.  This helps reduce the
        /// number of time-consuming PowerShell runspace creations.
        /// </summary>
        private static readonly Dictionary<string, PowerShellExecutor> Instances =
            new Dictionary<string, PowerShellExecutor>();

        /// <summary>
        /// The user name of the last Microsoft Online connection.
        /// </summary>
        private static string connectedMsolUserName = string.Empty;

        /// <summary>
        /// Locks PowerShell access to permit only one instance to create and execute
        /// PowerShell commands.
        /// </summary>
        private readonly object instanceLock = new object();

        /// <summary>
        /// The host used by the runspaces of this instance.
        /// </summary>
        private readonly PowerShellHostAdapter hostAdapter;

        /// <summary>
        /// The state of the snap in.
        /// </summary>
        private ExchangeCompatibilitySnapinState exchangeCompatibilitySnapinState;

        /// <summary>
        /// The runspace for the PowerShell sessions executed by this instance.
        /// </summary>
        private Runspace runSpace;

        /// <summary>
        /// The configuration of the runspace.
        /// </summary>
        private RunspaceConfiguration runSpaceConfiguration;

        /// <summary>
        /// The connection state of the power shell.
        /// </summary>
        private PowerShellConnectionState connectionState;

        /// <summary>
        /// Credentials used for the Microsoft Online connection.
        /// </summary>
        private PSCredential msonlineCredentials;

        /// <summary>
        /// Pipeline of the asynchronously running cmdlet.
        /// </summary>
        private Pipeline pipeline;

        /// <summary>
        /// Event handler for results returned by the data ready event.
        /// </summary>
        private DataReadyEventHandler dataReadyEventHandler;
        
        /// <summary>
        /// Event handler for the end of data.
        /// </summary>
        private DataEndEventHandler dataEndEventHandler;

        private IUserInteraction userInteraction;

        private UIMode workMode;

        private bool shouldExit;

        private int exitCode;

        private Collection<object> errors;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Prevents a default instance of the PowerShellExecutor class from being created.
        /// </summary>
        /// <param name="workMode">
        /// The work mode.
        /// </param>
        /// <param name="userInteraction">
        /// The user interaction object.
        /// </param>
        private PowerShellExecutor(UIMode workMode, IUserInteraction userInteraction)
        {
            WorkMode = workMode;
            UserInteraction = userInteraction;
            hostAdapter = new PowerShellHostAdapter(this);
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Handles the end of the asynchronous output.
        /// </summary>
        /// <param name="data">the last data read</param>
        public delegate void DataEndEventHandler(ICollection<PSObject> data);

        /// <summary>
        /// Handles data that is ready in the asynchronous output.
        /// </summary>
        /// <param name="data">the data read</param>
        public delegate void DataReadyEventHandler(ICollection<PSObject> data);

        #endregion

        #region Properties

        /// <summary>
        /// Gets the single instance of the PowerShellExecutor class.
        /// </summary>
        /// <returns>The instance of PowerShellExecutor.</returns>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "Code complex due to necessary error handling")]
        public static PowerShellExecutor GetInstance(string instanceName)
        {
            PowerShellExecutor returnVal;
            lock (Instances)
            {
                if (!Instances.TryGetValue(instanceName, out returnVal))
                {
                    returnVal = new PowerShellExecutor(UIMode.Interactive, new SilentUserInteraction());
                    Instances.Add(instanceName, returnVal);
                }
            }

            return returnVal;
        }

        public static void RemoveInstance(string instanceName)
        {
            lock (Instances)
            {
                PowerShellExecutor returnVal;
                if (Instances.TryGetValue(instanceName, out returnVal))
                {
                    returnVal.DisposeCurrentRunSpace();
                    Instances.Remove(instanceName);
                }
            }
        }

        public static void RemoveInstance()
        {
            RemoveInstance(DefaultInstanceName);
        }

        /// <summary>
        /// Gets the single instance of the PowerShellExecutor class.
        /// </summary>
        public static PowerShellExecutor Instance
        {
            get
            {
                return GetInstance(DefaultInstanceName);
            }
        }

        /// <summary>
        /// Gets or sets a user interaction object.
        /// </summary>
        public IUserInteraction UserInteraction
        {
            get
            {
                return userInteraction;
            }

            set
            {
                userInteraction = value;
            }
        }

        /// <summary>
        /// Gets the writer the host shows the commands' output on in interactive mode.
        /// </summary>
        public System.IO.TextWriter Output { get; } = new System.IO.StringWriter();

        /// <summary>
        /// Gets the work mode.
        /// </summary>
        internal UIMode WorkMode
        {
            get
            {
                return workMode;
            }

            private set
            {
                workMode = value;
            }
        }

        /// <summary>
        /// Sets whether the host should exit.
        /// </summary>
        internal bool ShouldExit
        {
            private get
            {
                return shouldExit;
            }

            set
            {
                shouldExit = value;
            }
        }

        /// <summary>
        /// Sets the exit code of the host.
        /// </summary>
        internal int ExitCode
        {
            private get
            {
                return exitCode;
            }

            set
            {
                exitCode = value;
            }
        }

        /// <summary>
        /// Gets the errors of the last executed command.
        /// </summary>
        public Collection<object> Errors
        {
            get
            {
                return errors;
            }

            private set
            {
                errors = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether any Exchange connection is established.
        /// </summary>
        public bool IsExchangeConnected
        {
            get
            {
                return (connectionState & PowerShellConnectionState.Exchange) != PowerShellConnectionState.None;
            }
        }

        /// <summary>
        /// Gets a value indicating whether Exchange online is connected.
        /// </summary>
        public bool IsExchangeOnlineConnected
        {
            get
            {
                return (connectionState & PowerShellConnectionState.OnlineExchange) == PowerShellConnectionState.OnlineExchange;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the msonline service is connected.
        /// </summary>
        public bool IsMsonlineConnected
        {
            get
            {
                return (connectionState & PowerShellConnectionState.Msonline) == PowerShellConnectionState.Msonline;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Exchange snap-in is available.
        /// </summary>
        public bool IsSnapinAvailable
        {
            get
            {
                if ((connectionState & PowerShellConnectionState.OnPremiseExchange) == PowerShellConnectionState.OnPremiseExchange)
                {
                    return exchangeCompatibilitySnapinState != ExchangeCompatibilitySnapinState.Absent;
                }

                return false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Create the policy to use for PowerShell script execution.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Prevents certain exceptions from being rethrown")]
        public void SetExecutionPolicy()
        {
            Logger.Log(EventTitle.NA, "Creating execution policy", EventSeverity.Debug);
            try
            {
                CmdletCommand setExecutionPolicyCommand = new CmdletCommand(
                        string.Empty, 
                        "Set-ExecutionPolicy",
                        "Set-ExecutionPolicy",
                        ExchangeVersions.Unknown);
                setExecutionPolicyCommand.Parameters["ExecutionPolicy"].CmdletParameterValue = "Unrestricted";
                setExecutionPolicyCommand.Parameters["Scope"].CmdletParameterValue = "LocalMachine";
                setExecutionPolicyCommand.Parameters["Force"].CmdletParameterValue = true;
                setExecutionPolicyCommand.Parameters[StringTable.ReadString(3390)].CmdletParameterValue =
                    StringTable.ReadString(3413);
                this.RunCmdletCommand(setExecutionPolicyCommand, false);
            }
            catch (Exception ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(3446));
            }
        }

        /// <summary>
        /// Test to see if the PowerShell session is broken.
        /// </summary>
        /// <returns>true if the powershell sessions are broken</returns>
        public bool IsPsSessionBroken()
        {
            if (this.IsExchangeConnected)
            {
                Collection<PSObject> sessions = this.RunCommand("Get-PSSession");

                if (sessions != null)
                {
                    bool returnVal = false;
                    foreach (PSObject session in sessions)
                    {
                        Runspace psRunSpace = session.Members["Runspace"] == null
                                                  ? null
                                                  : session.Members["Runspace"].Value as
                                                    Runspace;

                        if (psRunSpace != null)
                        {
                            returnVal |= psRunSpace.RunspaceStateInfo.State ==
                                        RunspaceState.Broken;
                        }
                    }

                    return returnVal;
                }
            }

            return false;
        }

        /// <summary>
        /// Connect to exchange on the local machine.
        /// </summary>
        public void ConnectExchangeOnPremise()
        {
            Logger.Log(
                EventTitle.NA,
                "Connecting to comman exchange on local machine",
                EventSeverity.Debug);

            CheckExchangeManualSnapin();

            try
            {
                CmdletCommand connectExchangeCommand = new CmdletCommand(
                        string.Empty,
                        "New-PSSession",
                        "New-PSSession",
                        ExchangeVersions.Unknown);
                connectExchangeCommand.Parameters["ConfigurationName"].CmdletParameterValue = true;
                connectExchangeCommand.Parameters["ConnectionUri"].CmdletParameterValue = StringTable.ReadString(3701);
                connectExchangeCommand.Parameters["Credential"].CmdletParameterValue = StringTable.ReadString(3701);
                RunCmdletCommand(connectExchangeCommand, false);
                if (Errors != null && Errors.Count > 0)
                {
                    throw new PowerShellSessionException(Errors[0].ToString());
                }

                connectionState |= PowerShellConnectionState.OnPremiseExchange;
            }
            catch (Exception ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(3801), EventSeverity.Warning);
            }
        }

        /// <summary>
        /// Connect to the remote machine.
        /// </summary>
        /// <param name="serverName">
        /// the hostname or IP of the remote machine
        /// </param>
        /// <param name="userName">
        /// the user name
        /// </param>
        /// <param name="password">
        /// the Password
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if a user name is given without a password
        /// </exception>
        public void ConnectExchangeOnPremise(string serverName, string userName = "", string password = "")
        {
            if (userName != string.Empty)
            {
                if (password == string.Empty)
                {
                    throw new ArgumentNullException("userName/password have not been set.");
                }
            }

            Logger.Log(
                EventTitle.NA,
                string.Format(StringTable.ReadString(3887), serverName, userName),
                EventSeverity.Debug);

            CheckExchangeManualSnapin();

            try
            {
                CmdletCommand newPssessionCommand = new CmdletCommand(
                        string.Empty,
                        "New-PSSession",
                        "New-PSSession",
                        ExchangeVersions.Unknown);
                newPssessionCommand.Parameters["ConfigurationName"].CmdletParameterValue = true;
                newPssessionCommand.Parameters["ConnectionUri"].CmdletParameterValue = serverName;
                if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                {
                    newPssessionCommand.Parameters["Credential"].CmdletParameterValue = StringTable.ReadString(3701);
                }
                else
                {
                    PSCredential credentials = CreateCredential(userName, password);
                    newPssessionCommand.Parameters["Credential"].CmdletParameterValue = credentials;
                }

                RunCmdletCommand(newPssessionCommand, false);

                if (Errors != null)
                {
                    if (Errors.Count > 0)
                    {
                        foreach (object error in Errors)
                        {
                            if (error.ToString().Equals(StringTable.ReadString(3964)))
                            {
                                throw new ArgumentNullException(Errors[0].ToString());
                            }
                        }
                        
                        throw new PowerShellSessionException(Errors[0].ToString());
                    }
                }

                connectionState |= PowerShellConnectionState.RemoteExchange;
            }
            catch (AuthenticationException ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(3801), EventSeverity.Warning);
                throw;
            }
            catch (ApplicationException ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(3801), EventSeverity.Warning);
                throw;
            }
            catch (ArgumentNullException ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(3801), EventSeverity.Warning);
                throw;
            }
            catch (Exception ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(3801), EventSeverity.Warning);
            }
        }

        /// <summary>
        /// Connect to exchange online.
        /// </summary>
        /// <param name="userName">the user name</param>
        /// <param name="password">the password</param>
        /// <exception cref="PowerShellSessionException">Thrown when the connection fails
        /// </exception>
        public void ConnectExchangeOnline(string userName, string password)
        {
            try
            {
                Logger.Log(
                    EventTitle.NA,
                    "Connecting to exchange online: web.powershell.o365.com for user: " + userName,
                    EventSeverity.Debug);

                PSCredential credentials = CreateCredential(userName, password);
                CmdletCommand newPsSessionCommand = new CmdletCommand(
                        string.Empty,
                        "New-PsSession",
                        "New-PsSession",
                        ExchangeVersions.Unknown);
                newPsSessionCommand.Parameters["Credential"].CmdletParameterValue = credentials;

                this.RunCmdletCommand(newPsSessionCommand, false);

                if (Errors != null)
                {
                    if (Errors.Count > 0)
                    {
                        if (Errors[0].ToString().Equals("ps.outlook.com") ||
                            Errors[0].ToString().Equals("outlook.office365.com"))
                        {
                            throw new ArgumentNullException(Errors[0].ToString());
                        }

                        throw new PowerShellSessionException(Errors[0].ToString());
                    }
                }

                connectionState |= PowerShellConnectionState.OnlineExchange;
            }
            catch (ParameterBindingException ex)
            {
                Logger.Log(EventTitle.NA, ex, "New-PsSession");
                throw new PowerShellConnectionException(ErrorStrings.PowerShell_ExchangeConnectFail);
            }
        }

        /// <summary>
        /// Connect to msonline service.
        /// </summary>
        /// <param name="userName">user name to log in</param>
        /// <param name="password">password to log in</param>
        /// <param name="connectionProgress">a dialog box to provide active feedback on the
        /// connection process</param>
        public void ConnectMsolService(
            string userName, string password, IUserInteraction connectionProgress = null)
        {
            // If we are already connected, and the username is the same, this is
            // a no-op
            if (IsMsonlineConnected)
            {
                if (msonlineCredentials != null)
                {
                    if (connectedMsolUserName == userName)
                    {
                        return;
                    }
                }
            }

            try
            {
                if (connectionProgress != null)
                {
                    UserInteraction = connectionProgress;
                }

                UserInteraction.ShowProgress(LoadingStrings.CreateLoadingRunspace, string.Empty, string.Empty, true, 0, 0, true);
                SecureString secureString = new SecureString();
                foreach (char character in password)
                {
                    secureString.AppendChar(character);
                }

                msonlineCredentials = new PSCredential(userName, secureString);

                CheckMsonlineConnection();
            }
            finally
            {
                UserInteraction.ShowProgress(string.Empty, string.Empty, string.Empty, false, 0, 0, false);
            }
        }

        /// <summary>
        /// Check to see if the msonline service is connected and connect if not.
        /// </summary>
        private void CheckMsonlineConnection()
        {
            if (connectedMsolUserName != msonlineCredentials.UserName || !IsMsonlineConnected)
            {
                Logger.Log(
                    EventTitle.NA,
                    "Reconnecting to Microsoft Online for user: " +
                    msonlineCredentials.UserName,
                    EventSeverity.Debug);

                connectedMsolUserName = msonlineCredentials.UserName;
                CmdletCommand connectCommand = new CmdletCommand(
                        string.Empty,
                        StringTable.ReadString(4222),
                        StringTable.ReadString(4222),
                        ExchangeVersions.Unknown);
                connectCommand.Parameters["Credential"].CmdletParameterValue = msonlineCredentials;
                RunCmdletCommand(connectCommand, false);
                connectionState |= PowerShellConnectionState.Msonline;
            }
        }

        /// <summary>
        /// Execute the supplied command text.
        /// </summary>
        /// <param name="commandText">
        /// The PowerShell command text to execute.
        /// </param>
        /// <returns>A collection of PowerShell objects returned by the command.</returns>
        public Collection<PSObject> RunCommand(string commandText)
        {
            CreateRunSpaceIfRequired(false);

            Pipeline pipeline = runSpace.CreatePipeline();
            pipeline.Commands.Add(new Command(commandText, true));

            Collection<PSObject> results = pipeline.Invoke();

            // If the data stream for errors has settled on non-null
            if (pipeline.Error != null)
            {
                if (pipeline.Error.Count > 0)
                {
                    Errors = pipeline.Error.ReadToEnd();
                }
                else
                {
                    Errors = null;
                }
            }
            else
            {
                Errors = null;
            }

            pipeline.Dispose();
            return results;
        }

        /// <summary>
        /// Run Exchange specific command.
        /// </summary>
        /// <param name="commandText">command to run on Exchange</param>
        /// <returns>results from the command</returns>
        public Collection<PSObject> RunExchangeCommand(string commandText)
        {
            if ((connectionState & PowerShellConnectionState.Exchange) == 0)
            {
                throw new PowerShellSessionException(ErrorStrings.PowerShell_NotConnected);
            }

            return RunCommand(commandText);
        }

        /// <summary>
        /// Run Exchange specific command and ignore the return object.
        /// </summary>
        /// <param name="commandText">command to run on Exchange</param>
        public void RunExchangeCommandVoid(string commandText)
        {
            RunExchangeCommand(commandText);
        }

        /// <summary>
        /// Run Exchange specific command and return the result collection as a string.
        /// </summary>
        /// <param name="commandText">command to run on Exchange</param>
        /// <returns>the output of the exchange command</returns>
        public string RunExchangeCommandString(string commandText)
        {
            return string.Join(Environment.NewLine, RunExchangeCommand(commandText));
        }

        /// <summary>
        /// Run a PowerShell msonline command with specified command name and parameters.
        /// </summary>
        /// <param name="command">Command to run</param>
        /// <returns>Result of the command</returns>
        public Collection<PSObject> RunMsolCmdlet(CmdletCommand command)
        {
            this.CheckMsonlineConnection();

            return RunCmdletCommand(command, false);
        }

        /// <summary>
        /// Run a PowerShell cmdlet with specified command name and parameters.
        /// </summary>
        /// <param name="command">Command to run</param>
        /// <param name="checkConnection">whether an Exchange connection is required</param>
        /// <returns>Result of the command</returns>
        /// <exception cref="PowerShellSessionException">Thrown if not connected to any services
        /// </exception>
        public Collection<PSObject> RunCmdletCommand(CmdletCommand command, bool checkConnection = true)
        {
            if (checkConnection)
            {
                if ((connectionState & PowerShellConnectionState.Exchange) == 0)
                {
                    throw new PowerShellSessionException(ErrorStrings.PowerShell_NotConnected);
                }
            }

            this.CreateRunSpaceIfRequired(false);

            Pipeline pipeLine = this.runSpace.CreatePipeline();
            pipeLine.Commands.Add(CreateCmdletCommand(command));
            try
            {
                Collection<PSObject> results = pipeLine.Invoke();

                if (pipeLine.PipelineStateInfo.State == PipelineState.Failed)
                {
                    Errors = new Collection<object> { pipeLine.PipelineStateInfo.Reason };
                }
                else if (pipeLine.Error != null && pipeLine.Error.Count > 0)
                {
                    // If the data stream for errors has settled on non-null
                    Errors = pipeLine.Error.ReadToEnd();
                }
                else
                {
                    Errors = null;
                }

                pipeLine.Dispose();
                return results;
            }
            catch (MethodInvocationException ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(4259));

                if (ex.Message.Equals(StringTable.ReadString(4296)))
                {
                    connectionState = PowerShellConnectionState.None;
                    throw new PowerShellSessionException(ErrorStrings.PowerShell_SessionBroken);
                }

                throw;
            }
            catch (CommandNotFoundException ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(4259));
                throw new PowerShellSessionException(ErrorStrings.PowerShell_CommandNotFound);
            }
        }

        /// <summary>
        /// Runs a cmdlet asynchronously and reports its output through the supplied
        /// handlers.
        /// </summary>
        /// <param name="command">Command to run</param>
        /// <param name="dataReadyEventHandler">delegate to handle event</param>
        /// <param name="dataEndEventHandler">read-out to end event</param>
        /// <param name="checkConnection">whether an Exchange connection is required</param>
        /// <exception cref="PowerShellSessionException">Thrown if not connected</exception>
        public void RunCmdletCommandAsync(
            CmdletCommand command,
            DataReadyEventHandler dataReadyEventHandler,
            DataEndEventHandler dataEndEventHandler,
            bool checkConnection = true)
        {
            if (checkConnection)
            {
                if ((connectionState & PowerShellConnectionState.Exchange) == 0)
                {
                    throw new PowerShellSessionException(ErrorStrings.PowerShell_NotConnected);
                }
            }

            if (pipeline != null)
            {
                // Dispose any currently active pipeline
                pipeline.Dispose();
            }

            this.dataReadyEventHandler = dataReadyEventHandler;
            this.dataEndEventHandler = dataEndEventHandler;

            CreateRunSpaceIfRequired(false);
            this.pipeline = runSpace.CreatePipeline();
            pipeline.Commands.Add(CreateCmdletCommand(command));

            pipeline.Output.DataReady += OnOutputDataReady;
            pipeline.StateChanged += OnPipelineStateChanged;

            Errors = null;

            try
            {
                pipeline.Input.Close();
                pipeline.InvokeAsync();
            }
            catch (MethodInvocationException ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(4259));

                if (ex.Message.Equals(StringTable.ReadString(4296)))
                {
                    connectionState = PowerShellConnectionState.None;
                    throw new PowerShellSessionException(ErrorStrings.PowerShell_SessionBroken);
                }

                throw;
            }
            catch (CommandNotFoundException ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(4259));
                throw new PowerShellSessionException(ErrorStrings.PowerShell_CommandNotFound);
            }
        }

        /// <summary>
        /// Stop an active pipeline
        /// </summary>
        public void StopAsync()
        {
            // Externally stop executing commands in the current pipeline
            if (pipeline != null)
            {
                pipeline.StopAsync();
            }
        }

        /// <summary>
        /// Passes output of the asynchronous pipeline to the data ready handler.
        /// </summary>
        /// <param name="sender">the output reader</param>
        /// <param name="e">the event arguments</param>
        private void OnOutputDataReady(object sender, EventArgs e)
        {
            if (this.pipeline == null)
            {
                return;
            }

            Collection<PSObject> output = pipeline.Output.NonBlockingRead();

            if (this.dataReadyEventHandler != null)
            {
                this.dataReadyEventHandler(output);
            }
        }

        /// <summary>
        /// Collects the errors of the asynchronous pipeline when it ends.
        /// </summary>
        /// <param name="sender">the pipeline</param>
        /// <param name="e">the state event arguments</param>
        private void OnPipelineStateChanged(object sender, PipelineStateEventArgs e)
        {
            if (e.PipelineStateInfo.State == PipelineState.Failed)
            {
                if (pipeline.PipelineStateInfo.Reason.Message.Equals(StringTable.ReadString(4296)))
                {
                    connectionState = PowerShellConnectionState.None;
                    Errors = new Collection<object> { ErrorStrings.PowerShell_SessionBroken };
                }
                else
                {
                    Errors = new Collection<object> { pipeline.PipelineStateInfo.Reason };
                }

                pipeline.Dispose();

                if (dataEndEventHandler != null)
                {
                    this.dataEndEventHandler(null);
                }

                return;
            }

            // We only want to do the below on success
            if (e.PipelineStateInfo.State != PipelineState.Completed)
            {
                return;
            }

            // If the data stream for errors has settled on non-null
            if (pipeline.Error != null)
            {
                if (pipeline.Error.Count > 0)
                {
                    Errors = pipeline.Error.ReadToEnd();
                }
                else
                {
                    Errors = null;
                }
            }
            else
            {
                Errors = null;
            }

            pipeline.Dispose();
            if (dataEndEventHandler != null)
            {
                this.dataEndEventHandler(null);
            }
        }

        /// <summary>
        /// Create the runspace command for a cmdlet command.
        /// </summary>
        /// <param name="cmdletCommand">
        /// The command to create.
        /// </param>
        /// <returns>The parsed command.</returns>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "Code complex due to necessary error handling")]
        private Command CreateCmdletCommand(CmdletCommand cmdletCommand)
        {
            if (cmdletCommand == null)
            {
                return new Command(string.Empty, false);
            }

            Command command = new Command(
                cmdletCommand.CmdletName,
                cmdletCommand.IsScript);
            string logText = cmdletCommand.CmdletName;
            if (cmdletCommand.ObjectServerVersion < ExchangeVersions.ExchangeServer2013)
            {
                if (cmdletCommand.IsExchange &&
                    (this.connectionState & PowerShellConnectionState.RemoteExchange) != PowerShellConnectionState.RemoteExchange)
                {
                    return new Command(string.Empty, false);
                }
            }

            string versionParameterName = StringTable.ReadString(4375);
            if (cmdletCommand.ObjectServerVersion < cmdletCommand.CmdletMinSupportedVersion ||
                cmdletCommand.ObjectServerVersion > cmdletCommand.CmdletMaxSupportedVersion ||
                (ExchangeVersions)cmdletCommand.Parameters[versionParameterName].CmdletParameterValue < cmdletCommand.CmdletMinSupportedVersion ||
                (ExchangeVersions)cmdletCommand.Parameters[versionParameterName].CmdletParameterValue > cmdletCommand.CmdletMaxSupportedVersion)
            {
                return new Command(string.Empty, false);
            }

            if (cmdletCommand.ObjectServerVersion < ExchangeVersions.ExchangeServer2010 ||
                (ExchangeVersions)cmdletCommand.Parameters[versionParameterName].CmdletParameterValue < ExchangeVersions.ExchangeServer2010)
            {
                if (!cmdletCommand.IsScript &&
                    (this.connectionState & PowerShellConnectionState.OnPremiseExchange) == PowerShellConnectionState.OnPremiseExchange)
                {
                    if (cmdletCommand.IsExchange)
                    {
                        command = new Command(
                            StringTable.ReadString(4428) + cmdletCommand.CmdletName,
                            cmdletCommand.IsScript);
                        logText = StringTable.ReadString(4428) + cmdletCommand.CmdletName;
                    }
                }
            }

            foreach (KeyValuePair<string, CmdletParameter> entry in cmdletCommand.Parameters)
            {
                CmdletParameter parameter = entry.Value;
                string parameterValue = parameter.CmdletParameterValue as string;
                if (cmdletCommand.ObjectServerVersion >= parameter.CmdletParameterMinSupportedVersion &&
                    cmdletCommand.ObjectServerVersion <= parameter.CmdletParameterMaxSupportedVersion &&
                    (ExchangeVersions)cmdletCommand.Parameters[versionParameterName].CmdletParameterValue >= parameter.CmdletParameterMinSupportedVersion &&
                    (ExchangeVersions)cmdletCommand.Parameters[versionParameterName].CmdletParameterValue <= parameter.CmdletParameterMaxSupportedVersion &&
                    parameter.CmdletParameterName != versionParameterName &&
                    parameterValue != StringTable.ReadString(3701))
                {
                    command.Parameters.Add(parameter.CmdletParameterName, parameter.CmdletParameterValue);
                    logText = string.Concat(
                        new[]
                            {
                                logText,
                                StringTable.ReadString(4523),
                                parameter.CmdletParameterName,
                                StringTable.ReadString(4528),
                                parameterValue
                            });
                }
            }

            if (cmdletCommand.IsScript)
            {
                if (logText.Length > ConstantPool.ReadInt32(1452))
                {
                    logText = logText.Substring(0, ConstantPool.ReadInt32(1460)) + StringTable.ReadString(4531);
                }
            }

            Logger.Log(
                EventTitle.NA,
                string.Format(StringTable.ReadString(4576), cmdletCommand.ObjectServerVersion, logText),
                cmdletCommand.IsScript ? EventSeverity.Debug : EventSeverity.Warning);

            return command;
        }

        /// <summary>
        /// Initialize the PowerShell Wrapper.
        /// </summary>
        private void InitialiseClassObjects()
        {
            PSSnapInException psSnapInExceptionCmd;
            try
            {
                runSpaceConfiguration = RunspaceConfiguration.Create();
                runSpaceConfiguration.AddPSSnapIn(
                        "VCTPowerShell",
                        out psSnapInExceptionCmd);
                if (runSpace != null)
                {
                    runSpace.Dispose();
                }

                runSpace = null;
                CreateRunSpaceIfRequired(true);

                exchangeCompatibilitySnapinState = ExchangeCompatibilitySnapinState.Absent;
                connectionState = PowerShellConnectionState.None;
            }
            catch (SystemException ex)
            {
                Logger.Log(
                    EventTitle.NA,
                    ex,
                    StringTable.ReadString(4686),
                    EventSeverity.Critical,
                    true,
                    true,
                    ConstantPool.ReadInt32(1496));
                exchangeCompatibilitySnapinState = ExchangeCompatibilitySnapinState.Absent;
                throw;
            }
        }

        /// <summary>
        /// Creates the runspace used to execute powershell commands
        /// </summary>
        /// <param name="useConfiguration">whether the runspace uses the snap-in configuration</param>
        private void CreateRunSpaceIfRequired(bool useConfiguration)
        {
            lock (instanceLock)
            {
                if (runSpace == null)
                {
                    runSpace = useConfiguration ? RunspaceFactory.CreateRunspace(hostAdapter, runSpaceConfiguration) : RunspaceFactory.CreateRunspace(hostAdapter);
                }

                if (runSpace.RunspaceStateInfo.State != RunspaceState.Opened)
                {
                    runSpace.Open();
                }
            }
        }

        /// <summary>
        /// Disposes the runspace used to execute powershell commands
        /// </summary>
        private void DisposeCurrentRunSpace()
        {
            lock (instanceLock)
            {
                if (this.runSpace != null)
                {
                    this.runSpace.Dispose();
                }
            }
        }

        /// <summary>
        /// Check if the Exchange admin snap-in has been added.
        /// </summary>
        /// <returns>true if the snap-in has been added, false otherwise.</returns>
        private bool CheckExchangeManualSnapin()
        {
            try
            {
                InitialiseClassObjects();
                return true;
            }
            catch (SystemException ex)
            {
                Logger.Log(EventTitle.NA, ex, StringTable.ReadString(4769), EventSeverity.Error);
                connectionState &= ~PowerShellConnectionState.Exchange;
                return false;
            }
        }

        /// <summary>
        /// Creates credentials from a user name and a plain password.
        /// </summary>
        /// <param name="userName">the user name</param>
        /// <param name="password">the password</param>
        /// <returns>the credentials</returns>
        private static PSCredential CreateCredential(string userName, string password)
        {
            SecureString securePassword = new SecureString();
            if (password != null)
            {
                foreach (char character in password)
                {
                    securePassword.AppendChar(character);
                }
            }

            return new PSCredential(userName, securePassword);
        }

        #endregion
    }
}
