/*
 * Runs a WCF service, hosted as a single instance that serves concurrent calls, which manages
 * transport rules, licensing, banner images, campaign statistics and subscribed agents. The
 * constructor prepares the data directory, the logs and the config and stats stores, and caches
 * the license state. Rule, image and stats operations call CheckPermission and then, where they
 * check it, the cached license flag: unlicensed callers get empty results or no-ops rather than
 * errors. Every change to rules, security or the license ends in SendConfigurationDataChanged,
 * which pushes a notification through each subscribed client's callback channel. Rule statistics
 * come from a static cache that is refreshed on the thread pool, at most once per age window.
 */
namespace LordeTro.LandeZa.Models
{
    using System;
    using System.Collections.Generic;
    using System.DirectoryServices;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading;
    using System.Windows.Forms;

    using GoogleAnalyticsFetch.Models;

    using Reporting.Models;

    using LordeTro.BannerTransportAgent.Common;
    using LordeTro.BannerTransportAgent.Common.Common;
    using LordeTro.BannerTransportAgent.Common.Interfaces;
    using LordeTro.BannerTransportAgent.Common.Models;
    using LordeTro.BannerTransportAgent.Common.Models.Configuration;
    using LordeTro.BannerTransportAgent.Common.Models.FileIo;
    using LordeTro.BannerTransportAgent.Common.Models.Rules;
    using LordeTro.BannerTransportAgent.Common.Models.Security;
    using LordeTro.LandeZa.Interfaces;
    using LordeTro.Shared.Infrastructure;
    using LordeTro.Shared.Infrastructure.Models;

	using SearchOption = System.IO.SearchOption;

	/// <summary>
    ///     This class provides the implementation of <see cref="ITransportRulesService"/> to perform manipulations on the
    ///     transport rules defined on this machine.
    /// </summary>
    [ServiceBehavior(
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple,
        ReleaseServiceInstanceOnTransactionComplete = false,
        ValidateMustUnderstand = false,
        AutomaticSessionShutdown = false,
        IncludeExceptionDetailInFaults = true,
        UseSynchronizationContext = false)]
    public sealed partial class TransportRulesService : ITransportRulesService
    {
        #region Fields

        /// <summary>
        /// Subscribed agents, shared by every call and every instance because it is static; each
        /// shown access except TestState locks on this list.
        /// </summary>
        private static readonly List<ClientInfo> ListClients = new List<ClientInfo>();
        private static List<string> _listLicensedFiles;
        /// <summary>
        /// Cached license result: set by the constructor and by both ReplaceLicense methods, and
        /// read by every license-gated operation instead of asking the license manager again.
        /// </summary>
        private static bool _isLicenseValid;
        /// <summary>
        /// True while a FetchHandler work item is queued or running; UpdateStatsCache checks it so
        /// that only one refresh is queued at a time.
        /// </summary>
        private static volatile bool _statsCacheUpdatePending;

        // data members
        private readonly string _appDir;
        private readonly IConfigStore _configStore;
        private readonly IStatsStore _countStore;
        /// <summary>
        /// Whole list of rule statistics, replaced rather than edited by FetchHandler; it stays
        /// null until the first refresh completes.
        /// </summary>
        private static volatile List<CampaignStats> _rulesStatsCache;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first UpdateStatsCache call always passes the age
        /// check.
        /// </summary>
        private static DateTime _lastStatsCacheUpdateTime;
        /// <summary>
        /// Minimum number of minutes between two queued refreshes of the stats cache.
        /// </summary>
        private static int _statsCacheAgeMinutes = 5;
        #endregion // Fields

        // constructors
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="TransportRulesService" /> class.
        /// </summary>
        public TransportRulesService()
        {
            // initialize the application directory
            var sysDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // The base folder is the machine-wide CommonApplicationData folder, so config files,
            // logs, images and analytics files are shared by every account that runs the service.
            _appDir = Path.Combine(sysDir, @"UB-Tech\BannerTransportService\");
            if (!Directory.Exists(_appDir))
            {
                // Directory.CreateDirectory also creates any missing parent folders, so this
                // single call is enough on a clean machine.
                Directory.CreateDirectory(_appDir);
            }

            // Creating the analytics folder here means FetchAnalyticsData finds it present unless
            // it is removed later, in which case that method logs and returns early.
            var analyticsDataDir = Path.Combine(_appDir, "TransportLog\\Analytics");
            if (!Directory.Exists(analyticsDataDir))
            {
                Directory.CreateDirectory(analyticsDataDir);
            }

            // create/overwrite new logging files
            Logger.InitializeServiceLog(_appDir, Properties.Settings.Default.ServiceLog);
            // The logs are set up before the first WriteServiceEvent call, so that the
            // constructor's own progress messages land in the service log.
            Logger.InitializeCallFlowLog(_appDir, Properties.Settings.Default.CallFlowLog);
            Logger.InitializeLicensingLog(_appDir, Properties.Settings.Default.LicensingLog);

            // Event logging is turned on only when the setting is exactly 1; any other value
            // leaves it off.
            Logger.EnableEventLogging = Properties.Settings.Default.EnableEventLogging == 1;

            // VERSION 1.0.5: Fix for show-stopper defect.
            //  When errors occur in the constructor, nothing gets logged,
            //  so call this to try and write out the messages into the service log file.
            Logger.WriteServiceEvent("Service [TransportRulesService.TransportRulesService] was called.", EventSeverity.Info);

            // create the transport agent configuration files if they don't exists
            _configStore = new XmlConfigStore(
                Path.Combine(_appDir, ConfigFiles.TransportRuleFile),
                Path.Combine(_appDir, ConfigFiles.TransportRuleSchema),
                Path.Combine(_appDir, ConfigFiles.ConfigDataFile));
            Logger.WriteServiceEvent("Service [TransportRulesService.TransportRulesService] -- Configuration store is ready.", EventSeverity.Info);

            // create the data store to keep track of campaign impressions        
            _countStore = new SqlStatsCountStore.SqlStatsCountStore();
            Logger.WriteServiceEvent("Service [TransportRulesService.TransportRulesService] -- Fetch the license.", EventSeverity.Info);

            // The license is read only once, at construction; after that only ReplaceLicense and
            // ReplaceLicenseV2 change the cached flag. If GetLicenseFromSettingsFile throws,
            // construction fails.
            _isLicenseValid = GetLicenseFromSettingsFile().State == LicenseInfo.Status.Valid;

            // LoadDomainNames rethrows any directory error, so a failed directory query also stops
            // the service instance from being built.
            LoadDomainNames();

            // The cache is static, so only a construction that finds it still null starts a
            // refresh, and later instances reuse the existing data.
            if (_rulesStatsCache == null)
            {
                UpdateStatsCache();
            }
        }

        #endregion // Constructors

        #region ITransportRulesService Members

        public bool TestState()
        {
            // Reports whether any agent is subscribed; it does no permission check and reads the
            // count without taking the list lock.
            return ListClients.Count > 0;
        }
        /// <summary>
        /// Does the current machine have valid license?
        /// </summary>
        /// <returns></returns>
        public bool IsLicenseValidated()
        {
            try
            {
                CheckPermission(Permission.License);
                // Returns the cached flag, not a fresh license read, so it reflects the state at
                // construction or after the last replace.
                return _isLicenseValid;
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService." + MethodBase.GetCurrentMethod().Name + "()", ex);
                throw;
            }
        }

        /// <summary>
        ///     Gets the license info from license.gny file.
        /// </summary>
        /// <returns></returns>
        public LicenseInfo GetLicenseInfo()
        {
            try
            {
                CheckPermission(Permission.License);
                // Unlike IsLicenseValidated, this asks the license manager each time, so the
                // returned state may differ from the cached flag.
                return TransportAgentLicenser.LicenseManager.GetLicenseInfo();
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService." + MethodBase.GetCurrentMethod().Name + "()", ex, EventSeverity.Error, true, true, Environment.MachineName);
                throw;
            }
        }

        /// <summary>
        /// Removes the license from license.gny file.
        /// </summary>
        /// <returns></returns>
        public bool RemoveLicense()
        {
            try
            {
                CheckPermission(Permission.License);
                return TransportAgentLicenser.LicenseManager.RemoveLicense();
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService." + MethodBase.GetCurrentMethod().Name + "()", ex, EventSeverity.Error, true, true, Environment.MachineName);
                throw;
            }
        }

        /// <summary>
        /// Replaces the license in license.gny file.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public bool ReplaceLicense(string request)
        {
            try
            {
                CheckPermission(Permission.License);
                // The assembly-qualified type name is the same one GetLicenseFromSettingsFile
                // passes, so replace and read work against the same license entry.
                var result = TransportAgentLicenser.LicenseManager.ReplaceLicense(request, typeof(TransportRulesService).AssemblyQualifiedName);
                _isLicenseValid = result.State == LicenseInfo.Status.Valid;
                // All clients are notified after any replace, even when the new license is not
                // valid, so that agents can react to the change of state.
                SendConfigurationDataChanged(true, NotificationType.All);
                return result.State == LicenseInfo.Status.Valid;
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService." + MethodBase.GetCurrentMethod().Name + "()", ex, EventSeverity.Error, true, true, Environment.MachineName);
                throw;
            }
        }

        public LicenseInfo ReplaceLicenseV2(string request)
        {
            try
            {
                CheckPermission(Permission.License);
                // Same flow as ReplaceLicense, but returns the whole LicenseInfo so the caller can
                // see why a license is not valid, not only whether it is.
                var result = TransportAgentLicenser.LicenseManager.ReplaceLicense2(request, typeof(TransportRulesService).AssemblyQualifiedName);
                _isLicenseValid = result.State == LicenseInfo.Status.Valid;
                SendConfigurationDataChanged(true, NotificationType.All);
                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService." + MethodBase.GetCurrentMethod().Name + "()", ex, EventSeverity.Error, true, true, Environment.MachineName);
                throw;
            }
        }
        /// <summary>
        /// Gets the machine code from license.
        /// </summary>
        /// <returns></returns>
        public string GetMachineCode()
        {
            try
            {
                CheckPermission(Permission.License);
                return TransportAgentLicenser.LicenseManager.GetMachineCode();
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService." + MethodBase.GetCurrentMethod().Name + "()", ex, EventSeverity.Error, true, true, Environment.MachineName);
                throw;
            }
        }
        /// <summary>
        ///     Fetches the collected stats data from Google analytics
        /// </summary>
        public void FetchAnalyticsData()
        {
            // Loads every analytics json file, keeps records from the two allowed profiles within
            // the configured interval, merges duplicates, turns email-campaign records into click
            // records and stores them. It has no permission check, and any failure is logged
            // rather than returned.
            var logTimeStart = DateTime.Now;
            var googleStats = new List<GoogleAnalytics>();
            try
            {
                var analyticsDataDir = Path.Combine(_appDir, "TransportLog\\Analytics");
                if (!Directory.Exists(analyticsDataDir))
                {
                    Logger.WriteServiceEvent(
                        "Service [TransportRulesService.FetchAnalyticsData()] -- analyticsClicksDir does not exists: "
                        + analyticsDataDir,
                        EventSeverity.Info);
                    return;
                }

                // get the json files from the dir            
                var analyticsFiles = Directory.GetFiles(analyticsDataDir, "*.json", SearchOption.TopDirectoryOnly);
                // Only *.json files directly in the analytics folder are read; files in subfolders
                // are ignored.
                if (!analyticsFiles.Any())
                {
                    Logger.WriteServiceEvent("[TransportRulesService.FetchAnalyticsData()] -- No js files are found to load.",
                        EventSeverity.Info);
                    return;
                }
                // Each file has its own try block, so an unreadable or malformed file is logged
                // and skipped while the others still load.
                foreach (var analyticsFile in analyticsFiles)
                {
                    var fileName = Path.GetFileName(analyticsFile);
                    try
                    {
                        // Load each file
                        var fileData = File.ReadAllBytes(analyticsFile);
                        Logger.WriteServiceEvent(
                            "Service [TransportRulesService.FetchAnalyticsData()] -- Load data from Json File " + fileName,
                            EventSeverity.Info);

                        // LoadFromJson stamps the file name onto the result as its Id, which the
                        // later log lines use to name the file.
                        googleStats.Add(LoadFromJson(fileData, fileName));

                    }
                    catch (Exception ex)
                    {
                        Logger.WriteServiceEvent("Service [TransportRulesService.FetchAnalyticsData()] ", ex, EventSeverity.Info);
                    }
                }
                // create once
                var analyticsInterval = GetAnalyticsFetchInterval();

                // googleAnalyticsStats collects records across all files, keyed in practice by
                // AgentId plus CreationTime, so equal keys from different files or profiles are
                // merged.
                var googleAnalyticsStats = new List<AnalyticsRecord>();

                foreach (var analytics in googleStats)
                {
                    Logger.WriteServiceEvent(
                    "[TransportRulesService.FetchAnalyticsData()] Analytic Dir: " + analytics.Id, EventSeverity.Info);

                    // pick only the allowed profiles.
                    var gaProfiles = analytics.Proflies.Where(p => p.Id == "ANALYTICS_PROFILE_ID_1" || p.Id == "ANALYTICS_PROFILE_ID_2");

                    // A file is used only if at least two of its profiles match the two allowed
                    // profile ids; with one or none matching, the whole file is logged and
                    // skipped.
                    if (gaProfiles == null || gaProfiles.Count() < 2)
                    {
                        // file doesn't have valid profiles/records
                        Logger.WriteServiceEvent(string.Format("[TransportRulesService.FetchAnalyticsData()] File={0} doesn't have valid profiles/records.", analytics.Id), EventSeverity.Info);
                    }
                    else
                    {

                        foreach (var profile in gaProfiles)
                        {
                            // pick only those entries that has the no of views in last x hrs.
                            var newRecs = analytics.Records.Where(r => r.ProfileId == profile.Id && r.TimeInterval >= analyticsInterval);
                            // Only records of this profile whose TimeInterval is at least the
                            // configured fetch interval are kept, for example interval 24 keeps
                            // values of 24 and 48 but drops 12.
                            if (newRecs != null && newRecs.Count() >= 1)
                            {
                                Logger.WriteServiceEvent(
                                    string.Format("[TransportRulesService.FetchAnalyticsData()] File={0}, Records count: {1} for profileId={2} & interval={3}",
                                    analytics.Id, newRecs.Count(), profile.Id, analyticsInterval),
                                    EventSeverity.Info);
                                foreach (var item in newRecs)
                                {
                                    // Records are merged on AgentId and CreationTime, for example
                                    // two records for the same agent and time with 3 and 4 views
                                    // become one record with 7 views.
                                    var gaRec = googleAnalyticsStats.FirstOrDefault(g =>
                                        g.AgentId == item.AgentId
                                        && g.CreationTime == item.CreationTime);
                                    if (gaRec == null)
                                    {
                                        googleAnalyticsStats.Add(item);
                                    }
                                    else
                                    {
                                        // The first matching record was added by reference, so the
                                        // views are summed onto that same object taken from
                                        // googleStats.
                                        gaRec.Views += item.Views;
                                    }
                                }
                            }
                        }
                    }
                }
                Logger.WriteServiceEvent(string.Format("[TransportRulesService.FetchAnalyticsData()] -- googleAnalyticsStats count: {0}; analyticsInterval: {1}.", googleAnalyticsStats.Count, analyticsInterval), EventSeverity.Info);
                // save views stats in database
                var rules = _configStore.GetRules();
                var campaignIdList = new List<Guid>();
                var clickRecords = new List<ClickRecord>();

                // The list of every campaign id across all rules is used below to drop click
                // records for campaigns that no longer exist; rules with null Campaigns add
                // nothing.
                foreach (var rule in rules)
                {
                    if (rule.Campaigns != null)
                    {
                        campaignIdList.AddRange(rule.Campaigns.Select(c => c.Id));
                    }
                }

                foreach (var record in googleAnalyticsStats)
                {
                    // Validate Email campaign
                    var campaignPrefix = IdentifierConstants.EmailCampaignAgentPrefix;
                    // An AgentId is treated as an email campaign only if it starts with the prefix
                    // and its length equals the prefix length plus UuidHexLength, that is the
                    // prefix followed by exactly one id's worth of hex digits.
                    if (!string.IsNullOrEmpty(record.AgentId)
                        && record.AgentId.StartsWith(campaignPrefix)
                        && record.AgentId.Length == campaignPrefix.Length + IdentifierConstants.UuidHexLength)
                    {
                        try
                        {
                            // Replace removes every occurrence of the prefix, and the Guid
                            // constructor throws FormatException when the rest is not a valid id;
                            // that case is caught below and the record is dropped.
                            var campaignGuid = new Guid(record.AgentId.Replace(campaignPrefix, ""));
                            // A record whose id parses but matches no campaign in the current
                            // rules is dropped without logging.
                            if (campaignIdList.Contains(campaignGuid)) // validate campaign
                            {
                                var clickRec = new ClickRecord();
                                clickRec.CampaignId = campaignGuid;
                                clickRec.Timestamp = record.CreationTime;
                                clickRec.Clicks = record.Views;
                                clickRecords.Add(clickRec);
                            }
                            // The continue after a prefix match means the skip message below is
                            // logged only for ids that fail the prefix or length test.
                            continue;
                        }
                        catch (FormatException)
                        {
                            continue;
                        }
                    }

                    Logger.WriteServiceEvent(
                        string.Format("[TransportRulesService.FetchAnalyticsData()] Skipping record - AgentId = {0};", record.AgentId),
                        EventSeverity.Info);
                }


                // Saved even when the list is empty; what the store does with an empty batch
                // depends on its own code.
                _countStore.SaveClickRecords(clickRecords);

                var timeSpanElapsed = DateTime.Now.Subtract(logTimeStart);

                Logger.WriteServiceEvent(
                    string.Format(
                        "[TransportRulesService.FetchAnalyticsData()] Stats has been successfully saved in DB [Time Elapsed = {0}]",
                        timeSpanElapsed), EventSeverity.Info);

                // Refreshes the rule stats cache, which the throttling in UpdateStatsCache may
                // skip if the last refresh is still recent.
                UpdateStatsCache();
            }
            catch (Exception ex)
            {
                // Every failure, including config or store errors, is logged at Info level and
                // swallowed, so callers never see an exception from this method.
                Logger.WriteServiceEvent("Service [TransportRulesService.FetchAnalyticsData()] ", ex, EventSeverity.Info);
            }
        }

        /// <summary>
        ///     Gets the permissions of the current user.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<LordeTro.BannerTransportAgent.Common.Permission> GetCurrentUserPermissions()
        {
            // The result is the union of the permissions of every group that has at least one
            // member passing IsPermitted; no CheckPermission call guards this method.
            var userPermissions = new List<LordeTro.BannerTransportAgent.Common.Permission>();
            foreach (var group in _configStore.GetSecurityConfiguration().Groups)
            {
                foreach (var member in group.Members)
                {
                    if (!IsPermitted(member))
                    {
                        continue;
                    }
                    // Concat followed by Distinct keeps each permission once, even when several
                    // groups or members grant it.
                    userPermissions = userPermissions.Concat(group.Permissions).Distinct().ToList();
                }
            }

            return userPermissions;
        }

        public ConfigurationPointData GetConfigurationPointData(bool includeRules, bool includeSecurity)
        {
            try
            {
                // The License permission is always required; Admin is also required when rules are
                // asked for.
                CheckPermission(Permission.License);
                if (includeRules)
                {
                    CheckPermission(Permission.Admin);
                }
                var cpData = new ConfigurationPointData();
                // Global and analytics settings are always returned, while rules and security are
                // filled only when their flags are set and otherwise stay at their default.
                cpData.Global = _configStore.GetGlobalConfiguration();
                cpData.Analytics = _configStore.GetAnalyticsConfiguration();
                if (includeRules)
                {
                    cpData.Rules = _configStore.GetRules().ToList();
                }

                if (includeSecurity)
                {
                    cpData.Security = _configStore.GetSecurityConfiguration();
                }

                return cpData;
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService." + MethodBase.GetCurrentMethod().Name + "()", ex);
                // Errors reach the client as a FaultException carrying only the message text, not
                // the original exception type.
                throw new FaultException(ex.Message);
            }
        }

        public void SetConfigurationPointData(ConfigurationPointData cpData)
        {
            try
            {
                CheckPermission(Permission.License);
                // Rules are written before the global and analytics settings; security is passed
                // as null, and in the shown code only SetSecurityConfiguration writes security
                // settings.
                _configStore.UpdateRules(cpData.Rules);
                _configStore.SetConfiguration(cpData.Global, null, cpData.Analytics);
                SendConfigurationDataChanged(true, NotificationType.All);
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService." + MethodBase.GetCurrentMethod().Name + "()", ex);
                throw new FaultException(ex.Message);
            }
        }

        public void SetSecurityConfiguration(SecurityConfiguration securityConfig)
        {
            try
            {
                CheckPermission(Permission.License);
                CheckPermission(Permission.Admin);
                // Only the security part is given, with null for the global and analytics parts.
                _configStore.SetConfiguration(null, securityConfig, null);

                // Security changes notify clients with NotificationType.All, which is wider than
                // the RuleChanged type the rule edits send.
                SendConfigurationDataChanged(true, NotificationType.All);
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService." + MethodBase.GetCurrentMethod().Name + "()", ex);
                throw new FaultException(ex.Message);
            }
        }
        /// <summary>
        ///     Retrieves all available transport rules.
        /// </summary>
        /// <returns>
        ///     A list of any number of <see cref="TransportRule" />.
        /// </returns>
        public IEnumerable<TransportRule> GetRules()
        {
            var rules = new List<TransportRule>();
            try
            {
                CheckPermission(Permission.ReadRules);
                // Without a valid license the empty list is returned instead of an error, after
                // the permission check has passed.
                if (!_isLicenseValid)
                {
                    return rules;
                }
                rules = _configStore.GetRules().ToList();
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.GetRules()", ex);
                throw;
            }

            return rules;
        }

        /// <summary>
        ///     Retrieves the transport rule with the given name.
        /// </summary>
        /// <returns>
        ///     The matching <see cref="TransportRule" />.
        /// </returns>
        public TransportRule GetRule(string ruleName)
        {
            // Without a license this returns a new, empty TransportRule; with one, it returns what
            // the store gives, which may be null when no rule has that name.
            var rule = new TransportRule();
            try
            {
                CheckPermission(Permission.ReadRules);
                if (!_isLicenseValid)
                {
                    return rule;
                }
                rule = _configStore.GetRule(ruleName);

                // Log this when the rule isn't found
                if (rule == null)
                {
                    Logger.WriteServiceEvent("Service [TransportRulesService.GetRule] - rule was null");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.GetRule()]", ex);
                throw;
            }

            return rule;
        }

        public void RemoveRule(Guid guid)
        {
            // The single-id overloads wrap their argument in a list, so permission, license and
            // notification logic lives only in the list version.
            RemoveRule(new List<Guid> { guid });
        }

        public void RemoveRule(IEnumerable<Guid> listGuids)
        {
            try
            {
                CheckPermission(Permission.ModifyRules);
                if (!_isLicenseValid)
                {
                    return;
                }
                _configStore.RemoveRules(listGuids);

                // After removal, clients receive RuleChanged rather than All.
                SendConfigurationDataChanged(true, NotificationType.RuleChanged);
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.RemoveRule()]", ex);
                throw;
            }
        }

        public void CreateRule(TransportRule rule)
        {
            try
            {
                CheckPermission(Permission.ModifyRules);
                if (!_isLicenseValid)
                {
                    return;
                }
                // The rule is added to the store and then clients are told of the change; without
                // a license neither happens and the call returns silently.
                _configStore.AddRule(rule);
                SendConfigurationDataChanged(true, NotificationType.RuleChanged);
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.CreateRule()]", ex);
                throw;
            }
        }

        public void UpdateRule(TransportRule rule)
        {
            UpdateRule(new List<TransportRule> { rule });
        }

        public void UpdateRule(IEnumerable<TransportRule> rules)
        {
            try
            {
                CheckPermission(Permission.ModifyRules);
                if (!_isLicenseValid)
                {
                    return;
                }
                // The whole batch goes to the store in one UpdateRules call, followed by a single
                // notification.
                _configStore.UpdateRules(rules);
                SendConfigurationDataChanged(true, NotificationType.RuleChanged);
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.UpdateRule()]", ex);
                throw;
            }
        }

        public void ChangeState(Guid ruleId, bool enable)
        {
            ChangeState(new List<Guid> { ruleId }, enable);
        }

        public void ChangeState(IEnumerable<Guid> listRuleIds, bool enabled)
        {
            try
            {
                CheckPermission(Permission.ModifyRules);
                if (!_isLicenseValid)
                {
                    return;
                }
                // Every listed rule is set to the same enabled value in one store call.
                _configStore.ChangeRulesState(listRuleIds, enabled);
                SendConfigurationDataChanged(true, NotificationType.RuleChanged);
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.ChangeState()]", ex);
                throw;
            }
        }

        public void ChangePriority(Guid ruleId, bool increasePriority)
        {
            ChangePriority(new List<Guid> { ruleId }, increasePriority);
        }

        public void ChangePriority(IEnumerable<Guid> ruleIdList, bool increasePriority)
        {
            try
            {
                CheckPermission(Permission.ModifyRules);
                if (!_isLicenseValid)
                {
                    return;
                }
                // The store moves each listed rule up or down one priority step according to
                // increasePriority; the ordering rules themselves live in the store.
                _configStore.ChangeRulesPriority(ruleIdList, increasePriority);

                SendConfigurationDataChanged(true, NotificationType.RuleChanged);
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.ChangePriority()]", ex);
                throw;
            }
        }

        public RemoteFileInfo DownloadFile(DownloadRequest request)
        {
            // Returns the requested image, or a substitute InvalidImage.JPG from _appDir when the
            // file fails validation or does not exist.
            var fileInfo = new RemoteFileInfo();
            FileStream fileStream = null;
            try
            {
                CheckPermission(Permission.ReadRules);
                if (!_isLicenseValid)
                {
                    return fileInfo;
                }
                Logger.WriteServiceEvent(string.Format("Service [TransportRulesService.DownloadFile()] -- request filename: {0}.", request.FileName), EventSeverity.Info);

                // VERSION 1.0.5: send the file back from the location _appDir
                var filePath = Path.Combine(_appDir, Path.GetFileName(request.FileName));

                // filePath keeps only the file-name part of the request, so any folder part is
                // stripped and only files directly in _appDir can be opened.
                fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                var absolutePosition = request.ImagePosition;
                // A non-empty result string from ImageValidator means the image breaks the banner
                // limits set in the global configuration.
                var valResult = ImageValidator.Validate(filePath, absolutePosition, _configStore.GetGlobalConfiguration().BannerImageLimits);

                if (!string.IsNullOrEmpty(valResult))
                {
                    // log the error
                    Logger.WriteServiceEvent("[TransportRulesService.DownloadFile()] -- ImageValidationError:" + valResult, EventSeverity.Info);

                    // The requested file's stream is closed before the substitute is opened,
                    // because it is not returned.
                    fileStream.Close();
                    // The substitute's name is the request name with the suffix appended, for
                    // example banner.png becomes banner.pngInvalidImage.JPG, and Length is
                    // reported as 0.
                    fileInfo.Parameters.FileName = request.FileName + @"InvalidImage.JPG";
                    fileInfo.Parameters.Length = 0;
                    fileInfo.FileByteStream = File.Open(
                        Path.Combine(_appDir, @"InvalidImage.JPG"),
                        FileMode.Open, FileAccess.Read, FileShare.Read);
                    fileInfo.ErrorMessage = valResult;
                }
                else
                {
                    fileInfo.Parameters.FileName = request.FileName;
                    fileInfo.Parameters.Length = (int)fileStream.Length;
                    // The open stream is handed to the returned object and not closed here,
                    // because the file content has to be read from it after this method returns.
                    fileInfo.FileByteStream = fileStream;
                }

                return fileInfo;
            }
            catch (FileNotFoundException fnf)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.DownloadFile()]", fnf, EventSeverity.Debug);
                // A missing file returns the substitute image under the original requested name,
                // with no ErrorMessage set, and is logged only at Debug level.
                fileInfo = new RemoteFileInfo
                {
                    Parameters =
                    {
                        FileName = request.FileName,
                        Length = 0
                    },
                    FileByteStream = File.Open(
                        Path.Combine(_appDir, @"InvalidImage.JPG"),
                        FileMode.Open, FileAccess.Read, FileShare.Read)
                };
                return fileInfo;
            }
            catch (Exception ex)
            {
                // For other errors the stream is closed if it was opened, since nothing else will
                // own it.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                Logger.WriteServiceEvent("Service [TransportRulesService.DownloadFile()]", ex);
                throw new FaultException(ex.Message);
            }
        }

        public ResponseInfo UploadFile(RemoteFileInfo request)
        {
            // AbsolutePosition is read before the try block, so an error here is neither logged
            // nor turned into a FaultException.
            var absolutePosition = request.Parameters.AbsolutePosition;
            try
            {
                var response = new ResponseInfo();
                // Uploading needs CreateRules, not ModifyRules, so a user who may create rules may
                // also upload images.
                CheckPermission(Permission.CreateRules);
                if (!_isLicenseValid)
                {
                    return response;
                }

                Logger.WriteServiceEvent(string.Format("Service [TransportRulesService.UploadFile()] -- filename: {0} size: {1}", request.Parameters.FileName, request.Parameters.Length), EventSeverity.Info);
                // The image is stored first and validated afterwards from _appDir, so an invalid
                // image stays on disk and only the returned message tells the caller.
                _configStore.PutImage(request.Parameters.FileName, request.FileByteStream);

                var valResult = ImageValidator.Validate(
                    Path.Combine(_appDir, request.Parameters.FileName),
                    absolutePosition, _configStore.GetGlobalConfiguration().BannerImageLimits);

                // log the invalid reason for the image.
                if (!string.IsNullOrEmpty(valResult))
                {
                    Logger.WriteServiceEvent("[TransportRulesService.DownloadFile()] -- ImageValidationError:" + valResult, EventSeverity.Info);
                }
                // An empty or null ErrorMessage means the uploaded image passed validation.
                response.ErrorMessage = valResult;
                return response;
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service[TransportRulesService.UploadFile()]", ex);
                throw new FaultException(ex.Message);
            }
        }

        public bool Subscribe(ClientInfo clientInfo)
        {
            try
            {
                // Dead agents are removed first, so a client that reconnects is not rejected as a
                // duplicate of its own dead entry.
                CleanupDeadAgents();
                var callback = OperationContext.Current.GetCallbackChannel<ITransportRulesCallback>();
                // The endpoint's binding has no transport security, so the caller has no identity.
                var security = OperationContext.Current.IncomingMessageProperties.Security;
                clientInfo.Callback = callback;
                // With no security context the user name is left empty.
                clientInfo.UserName = security == null ? string.Empty : security.ServiceSecurityContext.PrimaryIdentity.Name;
                object endpoint;
                // The remote address and port are filled in only when the transport provides the
                // endpoint property; otherwise IpAddress stays as the client sent it.
                if (OperationContext.Current.IncomingMessageProperties.TryGetValue(RemoteEndpointMessageProperty.Name, out endpoint))
                {
                    var remote = (RemoteEndpointMessageProperty)endpoint;
                    clientInfo.IpAddress = remote.Address;
                    clientInfo.Port = remote.Port;
                }

                // The clients are shared by every call and the stats timer; each use of the list holds its lock.
                // A client is known by its callback channel's session, and by its address where the transport gives one.
                var session = ((IContextChannel)callback).SessionId;
                lock (ListClients)
                {
                    // A client is added only if no existing entry has the same session and, when
                    // it has an address, none has the same address and port; for example a new
                    // session from an address and port already listed counts as a duplicate.
                    if (ListClients.All(cf => ((IContextChannel)cf.Callback).SessionId != session && (string.IsNullOrEmpty(clientInfo.IpAddress) || cf.IpAddress != clientInfo.IpAddress || cf.Port != clientInfo.Port)))
                    {
                        ListClients.Add(clientInfo);
                        Logger.WriteServiceEvent(string.Format("Service [TransportRulesService.Subscribe()] -- New Agent has subscribed from ip = {0}",
                            clientInfo.IpAddress), EventSeverity.Info);
                    }
                    else
                    {
                        Logger.WriteServiceEvent(string.Format(
                            "Service [TransportRulesService.Subscribe()] -- Duplicate Agent request to subscribed from ip = {0}",
                            clientInfo.IpAddress), EventSeverity.Info);
                    }
                }
                // Returns true for duplicates as well; false is returned only when an exception
                // occurs.
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.Subscribe()]", ex);
                return false;
            }
        }

        public bool Unsubscribe()
        {
            try
            {
                var callback = OperationContext.Current.GetCallbackChannel<ITransportRulesCallback>();
                lock (ListClients)
                {
                    // The entry is found by the session id of the calling channel; if none
                    // matches, nothing is removed and the call still returns true.
                    var clientInfo = ListClients.Find(cf => ((IContextChannel)cf.Callback).SessionId == ((IContextChannel)callback).SessionId);
                    if (clientInfo != null)
                    {
                        ListClients.Remove(clientInfo);
                        Logger.WriteServiceEvent(string.Format("Service [TransportRulesService.Unsubscribe()] -- Agent has unsubscribed from ip = {0}.", clientInfo.IpAddress), EventSeverity.Info);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.Unsubscribe()]", ex);
                return false;
            }
        }

        public IEnumerable<ClientInfo> GetConnectedAgents()
        {
            try
            {
                CheckPermission(Permission.Admin);
                if (!_isLicenseValid)
                {
                    return new List<ClientInfo>();
                }
                lock (ListClients)
                {
                    // CleanupDeadAgents takes the same lock again, which a Monitor allows on the
                    // same thread, so cleanup and the copy happen as one step.
                    CleanupDeadAgents();
                    // A copy is returned, so later subscribe or unsubscribe calls do not change
                    // the list the caller holds.
                    return ListClients.ToList();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.GetConnectedAgents()]", ex);
                throw;
            }
        }
        #endregion // ITransportRulesService Members
        // methods        
        #region Methods
        private void FetchHandler(object o)
        {
            try
            {
                // Runs on a thread pool thread queued by UpdateStatsCache; it builds the stats
                // from the id hierarchy of all current rules and then replaces the cache as a
                // whole.
                var newCampaignStats = _countStore.GetRuleStatsWithClicks(_configStore.GetRules().GetIdHierarchy());
                _rulesStatsCache = newCampaignStats.ToList();
                _lastStatsCacheUpdateTime = DateTime.Now;
                // The flag is cleared only after the cache and timestamp are set, so a new refresh
                // cannot be queued until the fresh data is visible.
                _statsCacheUpdatePending = false;

                // Clients are told after each successful refresh so they can fetch the new
                // statistics.
                SendConfigurationDataChanged(true, NotificationType.All);
            }
            catch (Exception ex)
            {
                // On failure the flag is cleared but the timestamp is not advanced, so the next
                // UpdateStatsCache call queues a refresh again straight away.
                _statsCacheUpdatePending = false;
                Logger.WriteServiceEvent("Service [TransportRulesService.FetchHandler()]", ex);
            }
        }

        /// <summary>
        ///     Loads the directory names that are used to recognize the users of this domain.
        /// </summary>
        private void LoadDomainNames()
        {
            try
            {
                // The list is rebuilt from scratch on each call, so names from an earlier run do
                // not remain.
                _listLicensedFiles = new List<string>();
                var rootEntry = new DirectoryEntry("DIRECTORY_ROOT_PATH");
                // The search root is built from the naming-context property read from the root
                // entry.
                var searchRoot = new DirectoryEntry(string.Format("DIRECTORY_SEARCH_ROOT_{0}", rootEntry.Properties["DIRECTORY_NAMING_CONTEXT"].Value));
                var searcher = new DirectorySearcher(searchRoot);
                searcher.Filter = "DIRECTORY_SEARCH_FILTER";
                searcher.SearchScope = SearchScope.Subtree;
                // Both name properties are requested so that the search results carry them.
                var firstIndex = searcher.PropertiesToLoad.Add("DIRECTORY_NAME_PROPERTY_1");
                var secondIndex = searcher.PropertiesToLoad.Add("DIRECTORY_NAME_PROPERTY_2");
                var results = searcher.FindAll();
                foreach (SearchResult result in results)
                {
                    // Each result adds the first value of each property it has, so one result adds
                    // zero, one or two names.
                    if (result.Properties["DIRECTORY_NAME_PROPERTY_1"].Count > 0)
                    {
                        _listLicensedFiles.Add(result.Properties["DIRECTORY_NAME_PROPERTY_1"][0].ToString());
                    }

                    if (result.Properties["DIRECTORY_NAME_PROPERTY_2"].Count > 0)
                    {
                        _listLicensedFiles.Add(result.Properties["DIRECTORY_NAME_PROPERTY_2"][0].ToString());
                    }
                }
                // These handles are disposed only on success; an exception goes straight to the
                // catch block.
                results.Dispose();
                searcher.Dispose();
                searchRoot.Dispose();
                rootEntry.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.LoadDomainNames()]", ex, EventSeverity.Error, true, true, Environment.MachineName);
                throw;
            }
        }

        /// <summary>
        ///     Handles permission check of the machine/AD level
        /// </summary>
        /// <param name="member"></param>
        /// <returns></returns>
        private bool IsPermitted(SecurityMember member)
        {
            // The principal is built from the Windows identity the code is currently running
            // under, and each member is tested against that identity.
            var currentPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            switch (member.Type)
            {
                case MemberType.User:
                case MemberType.ADUser:
                    // User and ADUser members match when the principal is in the role with that
                    // exact name.
                    if (currentPrincipal.IsInRole(member.Name))
                    {
                        return true;
                    }

                    break;
                // An ADGroup member is tested by its name prefix: a name starting with Users maps
                // to the built-in Users role, a name starting with Administrators maps to the
                // built-in Administrators role, and any other group name never matches.
                case MemberType.ADGroup:
                    // VERSION 1.0.5: Fix for defect DE-0000041 - the service has to run under a user with AD access for this to work.
                    if (member.Name.StartsWith("Users", StringComparison.OrdinalIgnoreCase))
                    {
                        if (currentPrincipal.IsInRole(WindowsBuiltInRole.User))
                        {
                            return true;
                        }
                    }

                    if (member.Name.StartsWith("Administrators", StringComparison.OrdinalIgnoreCase))
                    {
                        if (currentPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
                        {
                            return true;
                        }
                    }
                    break;
            }

            // Any member type without a case, or a case that did not match, gives false.
            return false;
        }

        private void SendConfigurationDataChanged(bool includeGroups, NotificationType dataChangeType)
        {
            // A callbackId of 0 means no client is skipped; every shown caller passes true, so
            // every subscribed client is notified.
            var callbackId = 0;
            if (!includeGroups)
            {
                try
                {
                    var callback = OperationContext.Current.GetCallbackChannel<ITransportRulesCallback>();
                    // When includeGroups is false, the calling client's callback hash is recorded
                    // so that client is not sent its own change; if no callback channel is
                    // available, the exception is swallowed and the id stays 0.
                    callbackId = callback.GetHashCode();
                }
                catch (Exception)
                {
                }
            }

            Action<ClientInfo> doConfigDataChanged = delegate(ClientInfo client)
                {
                    // Skips only the client whose callback hash matches the caller's.
                    if (callbackId != 0 && client.Callback != null && client.Callback.GetHashCode() == callbackId)
                    {
                        return;
                    }

                    try
                    {
                        // A failed notification is logged with the client's address and does not
                        // stop the loop, so the other clients are still notified.
                        client.Callback.NotifyUpdate(dataChangeType);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteServiceEvent("Service [TransportRulesService.SendConfigurationDataChanged()]",
                                                 ex,
                                                 EventSeverity.Error,
                                                 true,
                                                 true,
                                                 client.IpAddress);
                    }
                };
            lock (ListClients)
            {
                // Dead clients are removed first, so that failed callbacks are not tried again for
                // each change.
                CleanupDeadAgents();
                ListClients.ForEach(doConfigDataChanged);
            }
        }

        private void CleanupDeadAgents()
        {
            var deadClients = new List<ClientInfo>();
            lock (ListClients)
            {
                // After the subscribe using callback - we will have IsWebServicesAgent either true or flase
                //  Only checks the web service clients only
                ListClients.ForEach(cf =>
                    {
                        // Only clients that have a Version and a callback and whose
                        // IsWebServicesAgent is null are pinged; all others are kept without a
                        // check.
                        if (cf.Version == null || cf.Callback == null || cf.IsWebServicesAgent != null)
                        {
                            return;
                        }

                        try
                        {
                            // Any exception from this ping marks the client as dead.
                            cf.Callback.NotifyUpdate(NotificationType.ConnectionAvailable);
                        }
                        catch (Exception ex)
                        {
                            deadClients.Add(cf);
                            var msg = string.Format("Service [TransportRulesService.CleanupDeadAgents()] Callback failed for client on IP = {0}. Dead Client removed. {1}", cf.IpAddress, ex.ToString());
                            Logger.WriteServiceEvent(msg, EventSeverity.Debug, true);
                        }
                    });

                // Removal happens after ForEach has finished, because List<T>.ForEach throws
                // InvalidOperationException if the list is changed while it runs.
                foreach (var client in deadClients)
                {
                    ListClients.Remove(client);
                }
            }
        }

        private LicenseInfo GetLicenseFromSettingsFile()
        {
            try
            {
                // The license is read with this type's assembly-qualified name, the same key that
                // both ReplaceLicense methods use.
                var licensedLm = TransportAgentLicenser.LicenseManager.GetLicenseInfo(typeof(TransportRulesService).AssemblyQualifiedName);

                LicenseInfo.Status status = licensedLm.State;

                Logger.WriteServiceEvent(
                    string.Format("[TransportRulesService.GetLicenseFromSettingsFile()] --licenseInfo.Status = {0}",
                        licensedLm.State),
                    EventSeverity.Info);
                return licensedLm;
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.GetLicenseFromSettingsFile()]", ex, EventSeverity.Warning);
                // The rethrow makes the constructor fail when the license cannot be read at all,
                // as opposed to being read and found invalid.
                throw;
            }
        }

        /// <summary>
        ///     Reads the analytics data from a json file; its Id becomes the file name.
        /// </summary>
        /// <param name="fileData"> </param>
        /// <param name="fileName"> </param>
        private static GoogleAnalytics LoadFromJson(byte[] fileData, string fileName)
        {
            // The bytes are deserialized, then copied into a new object whose Id is the file name,
            // so later log lines identify the file.
            var stats = new JsonStorageReader().DeserializeJsonData<GoogleAnalytics>(fileData);
            if (stats != null)
            {
                var nStats = new GoogleAnalytics
                {
                    Id = fileName,
                    Records = new List<AnalyticsRecord>(),
                    CreationTime = stats.CreationTime,
                    Proflies = stats.Proflies
                };
                // Each record is copied into a new AnalyticsRecord; a null Records collection
                // throws here, and the per-file catch in FetchAnalyticsData logs it and skips the
                // file.
                foreach (var record in stats.Records)
                {
                    nStats.Records.Add(new AnalyticsRecord
                    {
                        AgentId = record.AgentId,
                        CampaignGuid = record.CampaignGuid,
                        CreationTime = record.CreationTime,
                        Hits = record.Hits,
                        ProfileId = record.ProfileId,
                        RuleGuid = record.RuleGuid,
                        TimeInterval = record.TimeInterval,
                        Views = record.Views
                    });
                }

                return nStats;
            }
            Logger.WriteServiceEvent("Service [TransportRulesService.LoadFromJson()] -- analyticsRecord is null", EventSeverity.Info);
            // When deserialization gives null, an empty object is returned instead of null.
            return new GoogleAnalytics();
        }

        /// <summary>
        ///     Gets the configuration and returns the time interval.
        /// </summary>
        /// <returns></returns>
        public int GetAnalyticsFetchInterval()
        {
            // Read from the stored analytics configuration on each call, so a changed value takes
            // effect on the next fetch.
            return _configStore.GetAnalyticsConfiguration().FetchInterval;
        }

        /// <summary>
        ///     A proxy for the web agent which cant get the windows identity..
        /// </summary>
        public void SaveStats(string agentId, IEnumerable<MessageRecord> messageRecords)
        {
            try
            {
                // Needs only RecordResult, so an agent can save statistics without any rule
                // permission.
                CheckPermission(Permission.RecordResult);
                if (!_isLicenseValid)
                {
                    return;
                }

                _countStore.AddReportRecords(agentId, messageRecords);
                // Refreshes the rule stats after new records, subject to the throttling in
                // UpdateStatsCache, so the cache can lag by up to the age window.
                UpdateStatsCache();
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.SaveStats()]", ex);
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        ///     Gets the view count for campaigns
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CampaignStats> GetCampaignStats()
        {
            try
            {
                CheckPermission(Permission.ReportResult);
                if (!_isLicenseValid)
                {
                    return new List<CampaignStats>();
                }

                // Read straight from the store on each call, not from the rule stats cache.
                return _countStore.GetCampaignStats();
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.GetCampaignStats()]", ex);
                throw;
            }
        }

        /// <summary>
        ///     Gets the view count for campaigns
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CampaignStats> GetCampaignStatsWithClicks(IEnumerable<Guid> campaignIds)
        {
            try
            {
                CheckPermission(Permission.ReportResult);
                if (!_isLicenseValid)
                {
                    return new List<CampaignStats>();
                }

                // Also read from the store on each call, limited to the given campaign ids.
                return _countStore.GetCampaignStatsWithClicks(campaignIds);
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.GetCampaignStatsWithClicks()]", ex);
                throw;
            }
        }

        /// <summary>
        ///     Gets the view count for rules
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CampaignStats> GetRuleStatsWithClicks()
        {
            try
            {
                CheckPermission(Permission.ReportResult);
                if (!_isLicenseValid)
                {
                    return new List<CampaignStats>();
                }

                // Returns the cached list, which can be up to the age window old and is null until
                // the first refresh has finished.
                return _rulesStatsCache;
            }
            catch (Exception ex)
            {
                Logger.WriteServiceEvent("Service [TransportRulesService.GetRuleStatsWithClicks()]", ex);
                throw;
            }
        }

        private void UpdateStatsCache()
        {
            // A refresh already queued or running makes this call a no-op.
            if (_statsCacheUpdatePending)
            {
                return;
            }

            // The cache is refreshed at most once per age window, for example after a refresh at
            // 10:00 with a five-minute age, a call at 10:03 does nothing and a call at 10:06
            // queues one.
            if (_lastStatsCacheUpdateTime.AddMinutes(_statsCacheAgeMinutes) > DateTime.Now)
            {
                return;
            }

            _statsCacheUpdatePending = true;
            // The fetch runs on the thread pool, so callers return at once and FetchHandler later
            // replaces the cache and notifies clients.
            ThreadPool.QueueUserWorkItem(FetchHandler, null);
        }
        #endregion //Methods
    }
}
