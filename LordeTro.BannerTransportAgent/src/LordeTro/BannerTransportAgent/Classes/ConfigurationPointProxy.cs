/*
 * Keeps one shared WCF duplex connection from this Exchange transport agent to a transport rules
 * service, and exposes rule, status, file download and reporting calls over it. Every public
 * service call first goes through InitializeConnection, which reuses an open channel when a ping
 * succeeds and otherwise builds a new NetTcp client, opens it, pings it and joins notifications.
 * After a failure it waits ten minutes before trying again, and after a fault coded
 * "MyFaultException400" it stops trying. Endpoint and credential settings are read once, in the
 * private constructor. The service calls back through NotifyUpdate, which forwards to the delegate
 * the agent registers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Routing;

using Holders;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models.FileIo;
using LordeTro.BannerTransportAgent.ConfigurationPoint;
using LordeTro.Shared.Infrastructure;
using LordeTro.Exchange2010TransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgent.Configuration.TransportRuleService;

using LordeTro.Reporting.Models;
using ClientType = LordeTro.BannerTransportAgent.Common.ClientType;

using NotificationType = LordeTro.BannerTransportAgent.Common.NotificationType;
using System.ServiceModel.Configuration;

namespace LordeTro.BannerTransportAgent.Classes
{
  /// <summary>
  /// The class is its own callback object: InitializeConnection passes this instance to the
  /// InstanceContext, so service notifications arrive on NotifyUpdate.
  /// </summary>
  public sealed class ConfigurationPointProxy : ITransportRulesServiceCallback, IDisposable
  {
    public delegate void NotifyDelegate();

    /// <summary>
    /// Ten minutes is the minimum gap after a failed attempt; InitializeConnection compares it with
    /// the time since _dtConnectionAttempt.
    /// </summary>
    private static readonly TimeSpan _ChannelRetryTime = new TimeSpan(0, 10, 0);

    private NotifyDelegate _notifyDelegate                        = null;
    private static volatile ConfigurationPointProxy _instance     = null;
    private TransportRulesServiceClient _client                   = null;
    /// <summary>
    /// Set only in the catch blocks of InitializeConnection. It starts at DateTime.MinValue, so the
    /// first attempt always passes the retry check.
    /// </summary>
    private DateTime _dtConnectionAttempt;
    /// <summary>
    /// Set to true only when a call fails with fault code "MyFaultException400". Nothing here
    /// resets it, so every later InitializeConnection returns false.
    /// </summary>
    private bool _bServiceEndpointNotFound                        = false;
    private static object lockObj = new object();
    private string _endPointURI = "";
    private string _endPointBindingConfiguration = "";
    /// <summary>
    /// Read from the "ProtectionLevel" config key and used as the password of the client
    /// credential.
    /// </summary>
    private string _endPointProtectionLevel = "";
    /// <summary>
    /// Read from the "ClientCredentialType" config key and used as the user name of the client
    /// credential. A credential is set only when both this value and _endPointProtectionLevel are
    /// non-empty.
    /// </summary>
    private string _endPointTransportCredentialOnly = "";

    #region constructors
    /// <summary>
    /// User settings are read before endpoint settings. Neither method is called again, so
    /// configuration changes need a new process.
    /// </summary>
    private ConfigurationPointProxy()
    {
      GetUserSettings();
      GetEndpointSettings();
    }
    #endregion
    
    /// <summary>
    /// Service callback. It forwards only the two known notification types, and only after
    /// SetNotificationDelegate has supplied a target.
    /// </summary>
    public void NotifyUpdate(NotificationType notificationType)
    {
      EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, "Entering", EventSeverity.Information);
      
      #region Validate the caller
      if (_notifyDelegate == null)
      {
        //this can occur since at launch the configurationpoint may notify an update and register at the same time and we will not have the info to refresh
        EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, "_notifyDelegate == null", EventSeverity.Error);
        return;
      }
      if ((notificationType != NotificationType.RefreshRulesConfiguration) && (notificationType != NotificationType.InstallationConfiguration))
      {
        EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, "Unknown notificationType", EventSeverity.Error);
        return;
      }
      #endregion

      _notifyDelegate();
    }
    public void SetNotificationDelegate(NotifyDelegate notificationDelegate)
    {
      _notifyDelegate = notificationDelegate;
    }
    /// <summary>
    /// Unregisters from notifications before closing. If either step throws, the channel is aborted
    /// instead, so Dispose itself does not throw from these calls.
    /// </summary>
    public void Dispose()
    {
      #region  Service unregistration
      if (_client != null)
      {
        try
        {
          _client.UnregisterForNotifications();
          _client.Close();
        }
        catch (System.Exception ex)
        {
          EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, "Dispose", EventSeverity.Warning);
          _client.Abort();
        }
      }
      #endregion
    }

    #region properties
    //must do this because ConfigurationPoint object instance is created and disposed when TransportAgent is created
    public static ConfigurationPointProxy Instance
    {
      get
      {
        if (_instance == null)
        {
          // Double-checked locking: _instance is volatile, and the second null test inside the
          // lock stops two threads from each building a proxy.
          lock (lockObj)
          {
            if (_instance == null)
            {
              _instance = new ConfigurationPointProxy();
            }
          }
        }
        return _instance;
      }
    }
    #endregion

    #region private methods
    /// <summary>
    /// Returns true only when a usable channel exists after the call. sMessageName is used only as
    /// a log prefix; for example, "IsOperational" gives "IsOperational:Opening channel".
    /// </summary>
    private bool InitializeConnection(string sMessageName)
    {
      string sPrefix = sMessageName != null ? sMessageName + ":" : "";

      #region  Service registration
      try
      {
        #region attempt at reconnection
        if ((DateTime.UtcNow - _dtConnectionAttempt) < _ChannelRetryTime)
        {
          return false; //a failed connection is retried only after the retry time
        }
        if (_bServiceEndpointNotFound)
        {
          return false;
        }
        if (_client != null)
        {
          // If the open channel answers a ping, that result is returned directly. A ping that
          // returns false also returns false here without reconnecting; only a ping that throws
          // falls through to rebuild the channel.
          if (_client.State == CommunicationState.Opened) 
          { 
            EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, sPrefix + "Channel opened", EventSeverity.Information);
            try
            {
              return _client.Ping(); //if all is good with the channel don't do anything else, continue if not good
            }
            catch (System.Exception ex)
            {
              EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, "Ping", EventSeverity.Warning);
              _client.Abort();
            }
          }
          else
          {
            EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, string.Concat(sPrefix, "_proxyClient.State:", _client.State), EventSeverity.Warning);
          }
          // A channel left in Opened state after a failed ping was already aborted above. This
          // check aborts channels that faulted on their own before the reference is dropped.
          if (_client.State == CommunicationState.Faulted)
          {
            EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, sPrefix + "Aborting faulted channel", EventSeverity.Warning);
            _client.Abort();
          }
          _client = null; //set to null so we can re-initialize
        }
        #endregion

        // The binding is built in code with security mode None and the largest message size, so
        // only the endpoint address comes from the config file.
        NetTcpBinding binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
        binding.OpenTimeout = new TimeSpan(0, 0, 2); //a long computer start time can delay the service from sending out notifications
        if (binding.ReliableSession != null) //Mono has no reliable sessions
        {
          binding.ReliableSession.Enabled = true;
          binding.ReliableSession.InactivityTimeout = new TimeSpan(1, 0, 0);
        }

        // A new InstanceContext wraps this object for each channel, so callbacks keep reaching the
        // singleton.
        _client = new TransportRulesServiceClient(new InstanceContext(this), binding, new EndpointAddress(_endPointURI));

        if (!string.IsNullOrEmpty(_endPointTransportCredentialOnly))
        {
          if (!string.IsNullOrEmpty(_endPointProtectionLevel))
          {
            if (_client.ClientCredentials != null)
            {
              _client.ClientCredentials.Windows.ClientCredential = new NetworkCredential(_endPointTransportCredentialOnly, _endPointProtectionLevel);
              EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, "ClientCredential:" + _endPointTransportCredentialOnly, EventSeverity.Information);
            }
          }
        }

        EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, sPrefix + "Opening channel", EventSeverity.Information);
        _client.Open();
        EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, sPrefix + "Testing channel", EventSeverity.Information);
        // Open alone does not prove the service answers. The ping makes an unreachable or broken
        // service fail here, inside the try, rather than on the first real call.
        _client.Ping();
        EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, sPrefix + "Joining notifications", EventSeverity.Information);

        #region Configure the proper fields
        ClientInfo clientInfo = new ClientInfo();
        clientInfo.HostName = Environment.MachineName;
        clientInfo.ClientType = ClientType.ExchangeAgent;
        clientInfo.Version = Assembly.GetExecutingAssembly().GetName().Version;
        #endregion
        // If the service refuses registration, the CommunicationException goes to the general
        // catch. That block records the time and aborts the channel, so a refusal also waits out
        // the retry period.
        bool bRegistered = _client.JoinNotifications(clientInfo);
        if (!bRegistered)
        {
          throw new CommunicationException(sPrefix + "Joining notifications refused");
        }

        // The handler is attached only after a full registration. A later fault on this channel
        // triggers a reconnect through InternalProxyError.
        _client.InnerChannel.Faulted += new EventHandler(InternalProxyError);

        return true;
      }
      #region catch the exceptions
      catch (EndpointNotFoundException ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, sPrefix + "Entering", EventSeverity.Warning);
        // After a failure _client stays non-null but aborted. The next attempt after the retry
        // period sees a non-Opened state, logs it and replaces the client.
        _dtConnectionAttempt = DateTime.UtcNow;
        if (_client != null)
        {
          _client.Abort();
        }
        return false;
      }
      catch (TimeoutException ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, sPrefix + "Entering", EventSeverity.Warning);
        _dtConnectionAttempt = DateTime.UtcNow;
        if (_client != null)
        {
          _client.Abort();
        }
        return false;
      }
      catch (System.Exception ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, string.Concat(sPrefix, "Entering State:", _client != null ? _client.State.ToString() : ""));
        _dtConnectionAttempt = DateTime.UtcNow;
        if (_client != null)
        {
          _client.Abort();
        }
        return false;
      }
      #endregion
      #endregion
    }
    /// <summary>
    /// Runs when the channel faults. If the previous failed attempt was under ten minutes ago, the
    /// reconnect returns false, and the next service call tries again later.
    /// </summary>
    private void InternalProxyError(object sender, EventArgs e)
    {
      EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, "Entering", EventSeverity.Information);
      InitializeConnection("InternalProxyError");
    }
    private void GetEndpointSettings()
    {
      // Runs only while either value is empty, so later calls do nothing once both are set.
      if (string.IsNullOrEmpty(_endPointURI)|| string.IsNullOrEmpty(_endPointBindingConfiguration))
      {
        // The configuration file is the one belonging to the assembly that contains EventLogger,
        // not the host process's own config.
        string assemblyPath = Assembly.GetAssembly(typeof(EventLogger)).Location;
        System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(assemblyPath);
        EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, string.Format("config:{0}", config), EventSeverity.Information);
        ServiceModelSectionGroup group = ServiceModelSectionGroup.GetSectionGroup(config);
        if (group != null)
        {
          ClientSection client = group.Client;
          foreach (ChannelEndpointElement element in client.Endpoints)
          {
            EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, string.Format("element.Contract:{0}", element.Contract), EventSeverity.Information);
            // Only endpoints whose contract name equals the full name of ITransportRulesService
            // are used. If several match, the last one in the file wins.
            if (element.Contract == typeof(ITransportRulesService).FullName)
            {
              _endPointURI = element.Address.ToString();
              _endPointBindingConfiguration = element.BindingConfiguration;
              EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, string.Format("GettingEndpointValues URI:{0}", _endPointURI), EventSeverity.Information);
            }
          }
        }
      }
    }
    /// <summary>
    /// Any exception while reading is logged and swallowed, so the proxy is still built with
    /// whatever values were read before the failure.
    /// </summary>
    private void GetUserSettings()
    {
      try
      {
        _endPointTransportCredentialOnly = EventLogger.GetConfigValue("ClientCredentialType");
        _endPointProtectionLevel = EventLogger.GetConfigValue("ProtectionLevel");

        EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, "_userSettings:" + _endPointTransportCredentialOnly, EventSeverity.Information);
      }
      catch (System.Exception ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, string.Concat("GetUserSettings:", _endPointTransportCredentialOnly, " failed"));
      }
    }
    #endregion

    #region ConfigurationPoint Interface
    /// <summary>
    /// Returns null when no connection can be made or the call throws. An empty list is returned as
    /// it is, after the service is asked whether it is operational so the failure can be logged.
    /// </summary>
    internal IEnumerable<TransportRule> GetTransportRules()
    {
      if (!InitializeConnection("GetRegisteredTransportRules"))
      {
        return null;
      }
      try
      {
        List<TransportRule> rules = _client.GetRegisteredTransportRules();
        // If the service returns null, reading Count throws, the general catch logs it, and the
        // method returns null.
        if (rules.Count == 0)
        {
          if (!_client.IsOperational())
          {
            EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, "GetRegisteredTransportRules Can't get rules", EventSeverity.Warning, 275);
            EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, "GetRegisteredTransportRules Can't get rules", EventSeverity.Warning);
          }
        }
        return rules;
      }
      catch (FaultException ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, "GetRegisteredTransportRules");
        // This fault code sets the flag that blocks every later connection attempt, so no further
        // calls reach the service.
        if (ex.Code.Name == "MyFaultException400")
        {
          _bServiceEndpointNotFound = true;
        }
      }
      catch (System.Exception ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, "GetRegisteredTransportRules");
      }

      return null;
    }
    internal bool IsOperational()
    {
      if (!InitializeConnection("IsOperational"))
      {
        return false;
      }
      try
      {
        return _client.IsOperational();
      }
      catch (System.Exception ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, "IsOperational");
      }

      return false;
    }
    /// <summary>
    /// Writes to folderPath joined with fileName. FileMode.Create replaces any existing file of
    /// that name.
    /// </summary>
    internal bool DownloadFile(string folderPath, string fileName, AbsolutePosition position)
    {
      if (!InitializeConnection("GetFile"))
      {
        return false;
      }
      try
      {
        string localPath = Path.Combine(folderPath, fileName);
        RemoteFileParameters remoteFileParameters;
        Stream fileStream;
        string sError = _client.GetFile(fileName, position, out remoteFileParameters, out fileStream);
        // A service error string is only logged. The length and stream checks below decide the
        // result.
        if (!string.IsNullOrEmpty(sError))
        {
          EventLogger.LogAgentEvent(ExchangeAgent.Common.ConfigurationPointProxy, string.Format("GetFile:{0} Error:{1}", fileName, sError), EventSeverity.Error);
        }
        // A zero length or missing stream counts as failure. Any stream that did arrive is closed
        // first so it is not left open.
        if ((remoteFileParameters.Length == 0) || (fileStream == null))
        {
          if (fileStream != null)
          {
            fileStream.Close();
          }
          return false;
        }
        using (fileStream)
        using (FileStream localFileStream = File.Open(localPath, FileMode.Create, FileAccess.Write, FileShare.None))
        {
          byte[] data = new byte[65536];
          int bytesRead = 0;

          // Copies in 64 KiB chunks until Read returns 0. For example, a 150,000-byte file with
          // full reads takes reads of 65536, 65536 and 18928 bytes.
          while ((bytesRead = fileStream.Read(data, 0, data.Length)) > 0)
          {
            localFileStream.Write(data, 0, bytesRead);
          }
          localFileStream.Close();
          fileStream.Close();
        }
        return true;
      }
      catch (System.Exception ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, "GetFile");
      }

      return false;
    }
    /// <summary>
    /// Returns true only when SendReportingList completes without throwing. The machine name tells
    /// the service which server sent the records.
    /// </summary>
    internal bool SubmitMessages(List<MessageRecord> messageRecords)
    {
      if (!InitializeConnection("SendReportingList"))
      {
        return false;
      }
      try
      {
        _client.SendReportingList(Environment.MachineName, messageRecords);
        return true;
      }
      catch (FaultException ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, "SendReportingList");
        if (ex.Code.Name == "MyFaultException400")
        {
          _bServiceEndpointNotFound = true;
        }
      }
      catch (System.Exception ex)
      {
        EventLogger.LogAgentEventError(ExchangeAgent.Common.ConfigurationPointProxy, ex, "SendReportingList");
      }
      
      return false;
    }
    #endregion
  }
}
