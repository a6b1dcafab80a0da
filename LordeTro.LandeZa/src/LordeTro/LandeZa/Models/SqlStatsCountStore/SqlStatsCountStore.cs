using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Linq;
using App;
using LordeTro.LandeZa.Interfaces;
using LordeTro.LandeZa.Migrations;
using LordeTro.Reporting.Models;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.LandeZa.Models.SqlStatsCountStore
{
    public sealed class SqlStatsCountStore : IStatsStore
    {
        /// <summary>
        /// Added to every message and click timestamp before that timestamp keys a time-unit row.
        /// AddReportRecords and SaveClickRecords must apply the same offset, or deliveries and
        /// clicks for one moment land on different rows.
        /// </summary>
        private readonly TimeSpan timeUnitOffset = new TimeSpan(BlobDataReader.ReadInt32(1832), BlobDataReader.ReadInt32(1836), BlobDataReader.ReadInt32(1840), BlobDataReader.ReadInt32(1844));

        private static volatile bool isInitialized;
        private static volatile DbProviderFactory dbProviderFactory;
        private static volatile string connectionString;
        private static readonly object syncLock = new object();

        public SqlStatsCountStore()
        {
            // Double-checked: this unlocked read skips the lock once setup is done. The check
            // inside the lock stops a thread that was waiting from repeating the setup. The static
            // fields are volatile so this read sees the values written under the lock.
            if (isInitialized)
                return;

            Exception exception = null;


            lock (syncLock)
            {
                if (isInitialized)
                    return;

                // Force Code First to initialize by executing a random query.
                // Note: this is an unfortunate requirement of Code First.
                Database.SetInitializer(new MigrateDatabaseToLatestVersion<SqlStatsCountContext, Configuration>());

                using (var context = new SqlStatsCountContext())
                {
                    // The ADO.NET connections in AddReportRecords and SaveClickRecords reuse this
                    // string, so raw SQL writes reach the same database the context reads from.
                    connectionString = context.Database.Connection.ConnectionString;

                    if (context.Database.Exists())
                    {
                        Logger.Instance.Trace("Database connection is already open", EventSeverity.Info);

                        DbMigrator migrator = new DbMigrator(new Configuration());

                        var pendingMigrations = migrator.GetPendingMigrations();
                        // Passing false means a database with no model metadata does not throw
                        // here. The raw command below runs only when the model differs and the
                        // migrator reports nothing pending. If that command fails, the migration
                        // loop is skipped.
                        if (!context.Database.CompatibleWithModel(false))
                        {
                            if (!pendingMigrations.Any())
                            {
                                Logger.Instance.Trace("Now will apply pending migrations...", EventSeverity.Info);
                                try
                                {
                                    var str = BlobStringReader.ReadString(24679);
                                    context.Database.ExecuteSqlCommand(BlobStringReader.ReadString(24720) + str);
                                    Logger.Instance.Trace(BlobStringReader.ReadString(24743) + str, EventSeverity.Info);
                                }
                                catch (Exception ex)
                                {
                                    exception = ex;
                                }
                            }
                        }

                        if (exception == null)
                        {
                            // At most one attempt is made per pending migration. Each pass runs
                            // Update and probes Agents. The first successful probe ends the loop,
                            // and only the failure from the last pass is kept. With nothing
                            // pending, both the loop and the probe are skipped.
                            var migrationsToApply = migrator.GetPendingMigrations().Count();

                            //Handling the case when the migrations table don't exists and also the case when we have unapplied migrations.
                            //we are trying to access table Agents, if this fails it means that either the applying of the migration will fail or has failed
                            for (int i = 1; i <= migrationsToApply; i += 1)
                            {
                                Logger.Instance.Trace("Now trying to access the database...", EventSeverity.Info);
                                try
                                {
                                    migrator.Update();
                                    context.Agents.Count();
                                    Logger.Instance.Trace("Database is accessible for queries", EventSeverity.Info);
                                    break;
                                }
                                catch (Exception e)
                                {
                                    Logger.Instance.Trace("Pending migration... - exception on access", EventSeverity.Debug);
                                    //if the cycle has finished - throw it.
                                    if (i == migrationsToApply)
                                        exception = e;
                                }
                            }
                        }
                    }

                    else
                    {
                        Logger.Instance.Trace("Database connection is closed, now will open it", EventSeverity.Info);
                        try
                        {
                            // This first query runs the initializer registered above, which
                            // creates the database through the migrations. Any failure is kept and
                            // rethrown after the lock.
                            context.Agents.Count();
                        }
                        catch (Exception x)
                        {
                            Logger.Instance.Trace("Connection opening failed", EventSeverity.Error);
                            exception = x;
                        }
                    }

                }
                // If this connection string entry is missing, the indexer yields null and this
                // line throws inside the lock before isInitialized is set. The next construction
                // then retries the whole setup.
                var providerInvariantName = System.Configuration.ConfigurationManager.ConnectionStrings[BlobStringReader.ReadString(25340)].ProviderName;
                dbProviderFactory = DbProviderFactories.GetFactory(providerInvariantName);
                // This is set even when an exception was captured above. Only the construction
                // that ran the setup throws; later ones return at the first check without
                // retrying.
                isInitialized = true;
            }

            // The exception is rethrown after the lock is released, so waiting constructors are
            // not held while the error is logged.
            if (exception != null)
            {
                Logger.Instance.Trace(exception, BlobStringReader.ReadString(25371), EventSeverity.Error);
                throw exception;
            }
        }



        #region IStatsStore implementation

        /// <summary>
        /// records is enumerated three times (two ID maps and the loop), so it must yield the same
        /// items on each pass. An item that appears only in the loop misses the ID maps with
        /// KeyNotFoundException. Each record adds four counter increments on its time-unit row,
        /// each committed as its own statement with no enclosing transaction. A null agentHostName
        /// throws before any write.
        /// </summary>
        public void AddReportRecords(string agentHostName, IEnumerable<MessageRecord> records)
        {
            var now = DateTime.Now;
            var commandCount = 1;
            using (IDbConnection connection = dbProviderFactory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();

                // Lowercased so host names that differ only in case share one agent ID.
                int agentID = getOrSetItemID(connection, BlobStringReader.ReadString(9803), BlobStringReader.ReadString(9891), agentHostName.ToLowerInvariant());
                // IDs are resolved once per distinct value before the loop, so a sender or recipient
                // repeated across records costs one lookup. The keys are the ToString() forms, and
                // the loop must index with the same form.
                var senderIDs = records.Select(r => r.Sender.ToString()).Distinct().ToDictionary(sender => sender, sender => getOrSetItemID(connection, BlobStringReader.ReadString(9705), BlobStringReader.ReadString(9908), sender));
                var recipientIDs = records.Select(r => r.Recipient.ToString()).Distinct().ToDictionary(recipient => recipient, recipient => getOrSetItemID(connection, BlobStringReader.ReadString(9755), BlobStringReader.ReadString(9908), recipient));

                foreach (var messageRecord in records)
                {
                    // The trailing 0 is written only when the row is new; an existing time unit
                    // keeps its stored value.
                    int timeUnitID = getOrSetItemID(connection,
                        BlobStringReader.ReadString(9392),
                        BlobStringReader.ReadString(9853), messageRecord.CampaignId,
                        BlobStringReader.ReadString(9874), messageRecord.TimeStamp + timeUnitOffset,
                        BlobStringReader.ReadString(9427), 0);

                    incrementCounter(connection, BlobStringReader.ReadString(9776),
                        BlobStringReader.ReadString(9923), timeUnitID,
                        BlobStringReader.ReadString(9960), agentID);
                    incrementCounter(connection, BlobStringReader.ReadString(9720),
                        BlobStringReader.ReadString(9923), timeUnitID,
                        BlobStringReader.ReadString(9975), recipientIDs[messageRecord.Recipient.ToString()]);
                    incrementCounter(connection, BlobStringReader.ReadString(9676),
                        BlobStringReader.ReadString(9923), timeUnitID,
                        BlobStringReader.ReadString(9998), senderIDs[messageRecord.Sender.ToString()]);
                    incrementCounter(connection, BlobStringReader.ReadString(9816),
                        BlobStringReader.ReadString(9923), timeUnitID,
                        BlobStringReader.ReadString(22886), (byte)messageRecord.SkipReason);
                    // This counts calls, not records. It starts at 1 and adds 4 per record, so 3
                    // records log 13.
                    commandCount += 4;
                }
                connection.Close();
            }
            Logger.Instance.Trace(string.Format("AddReportRecords for {1} records, agent info is {0}, time of execution is {2}", agentHostName, commandCount, DateTime.Now.Subtract(now).TotalMilliseconds), EventSeverity.Info);
        }

        public IEnumerable<CampaignStats> GetCampaignStats()
        {
            var now = DateTime.Now;
            var campaignStats = new List<CampaignStats>();
            using (var context = new SqlStatsCountContext())
            {
                var campaignIds = context.CampaignTimeUnits.Select(ctu => ctu.CampaignId).Distinct().ToList();
                foreach (var campaignId in campaignIds)
                {
                    if (campaignId != Guid.Empty)
                    {
                        // Any() runs before Sum() because a LINQ to Entities Sum over no rows
                        // comes back as SQL NULL and fails when cast to int. The guard yields 0
                        // instead.
                        int totalRecipients = context.RecipientCounters.
                            Any(rc => rc.CampaignTimeUnit.CampaignId == campaignId)
                            ? (from rc in context.RecipientCounters
                               where rc.CampaignTimeUnit.CampaignId == campaignId
                               select rc.Counter).Sum()
                            : 0;

                        int uniqueRecipients = context.RecipientCounters.
                            Any(rc => rc.CampaignTimeUnit.CampaignId == campaignId)
                            ? (from rc in context.RecipientCounters
                               where rc.CampaignTimeUnit.CampaignId == campaignId
                               select rc.RecipientId).Distinct().Count()
                            : 0;

                        var newStat = new CampaignStats();
                        newStat.CampaignId = campaignId;
                        newStat.TotalRecipientsCount = totalRecipients;
                        newStat.UniqueRecipientsCount = uniqueRecipients;
                        // This value is not read from the Clicks column;
                        // GetCampaignStatsWithClicks sums that column instead.
                        newStat.ClickCount = BlobDataReader.ReadInt32(1344);
                        campaignStats.Add(newStat);
                    }
                }
            }
            Logger.Instance.Trace(string.Format("GetCampaignStats called, result='{0}', time of execution is {1}", campaignStats.Count, DateTime.Now.Subtract(now).TotalMilliseconds), EventSeverity.Info);
            return campaignStats;
        }

        public IEnumerable<CampaignStats> GetCampaignStatsWithClicks(IEnumerable<Guid> campaignIds)
        {
            var now = DateTime.Now;
            var campaignStats = new List<CampaignStats>();
            var campaignCount = 0;
            using (var context = new SqlStatsCountContext())
            {
                List<Guid> campaignIdsList;

                // A null list means every campaign that has time-unit rows. Requested IDs that are
                // Guid.Empty or have no time-unit rows are left out, so the result can be shorter
                // than campaignCount.
                if (campaignIds == null)
                {
                    campaignIdsList = context.CampaignTimeUnits.Select(ctu => ctu.CampaignId).Distinct().ToList();
                }
                else
                {
                    campaignIdsList = campaignIds.ToList();
                }
                campaignCount = campaignIdsList.Count;
                foreach (var campaignId in campaignIdsList)
                {
                    if (campaignId != Guid.Empty)
                    {
                        if (context.CampaignTimeUnits.Any(ctu => ctu.CampaignId == campaignId))
                        {
                            // Computed once and reused by both queries below. It also keeps Sum
                            // from running over no rows.
                            bool hasCounters = context.RecipientCounters.
                                Any(rc => rc.CampaignTimeUnit.CampaignId == campaignId);

                            int totalRecipients = hasCounters
                                ? (from rc in context.RecipientCounters
                                   where rc.CampaignTimeUnit.CampaignId == campaignId
                                   select rc.Counter).Sum()
                                : 0;

                            int uniqueRecipients = hasCounters
                                ? (from rc in context.RecipientCounters
                                   where rc.CampaignTimeUnit.CampaignId == campaignId
                                   select rc.RecipientId).Distinct().Count()
                                : 0;

                            // The Any check above guarantees at least one row, so Sum never meets
                            // a NULL.
                            var clicks = context.CampaignTimeUnits.Where(ctu => ctu.CampaignId == campaignId).Sum(ctu => ctu.Clicks);

                            var newStat = new CampaignStats();
                            newStat.CampaignId = campaignId;
                            newStat.TotalRecipientsCount = totalRecipients;
                            newStat.UniqueRecipientsCount = uniqueRecipients;
                            newStat.ClickCount = clicks;
                            campaignStats.Add(newStat);
                        }
                    }
                }
            }

            Logger.Instance.Trace(string.Format("GetCampaignStats called, result='{0}', time of execution is {2}, total number of campaigns:{1}", campaignStats.Count, campaignCount, DateTime.Now.Subtract(now).TotalMilliseconds), EventSeverity.Info);
            return campaignStats;
        }

        public IEnumerable<CampaignStats> GetRuleStatsWithClicks(IDictionary<Guid, IEnumerable<Guid>> ruleIds)
        {
            var now = DateTime.Now;
            var campaignStats = new List<CampaignStats>();
            // Returns before opening a context, and no trace line is written in this case.
            if (ruleIds == null || !ruleIds.Any())
            {
                return campaignStats;
            }
            using (var context = new SqlStatsCountContext())
            {
                // Deferred: nothing runs until the Sum below, which composes this grouping with
                // the campaign filter into one query. The -1 recipient values are placeholders;
                // only ClickCount is read from this query.
                IQueryable<CampaignStats> clicksQuery = from cCounter in context.CampaignTimeUnits
                                                        group cCounter by cCounter.CampaignId into g
                                                        select new CampaignStats { CampaignId = g.Key, TotalRecipientsCount = -1, UniqueRecipientsCount = -1, ClickCount = g.Sum(c => c.Clicks) };

                foreach (var ruleId in ruleIds.Keys)
                {
                    int countClicks = 0,
                        totalRecipients = 0,
                        uniqueRecipients = 0;

                    // ToList copies the caller's sequence, so adding the rule's own ID leaves it
                    // unchanged. The rule ID is then counted as one of its campaigns: rule R with
                    // campaigns A and B aggregates the time units of R, A and B. A null campaign
                    // list for a key throws here.
                    var ruleCampaignsIds = ruleIds[ruleId].ToList();
                    ruleCampaignsIds.Add(ruleId);

                    var campaignTimeUnitIDs = context.CampaignTimeUnits
                        .Where(ctu => ruleCampaignsIds.Contains(ctu.CampaignId))
                        .Select(ctu => ctu.Id)
                        .ToList();

                    // Rules with no time-unit rows are left out of the result rather than reported
                    // with zeros.
                    if (campaignTimeUnitIDs.Any())
                    {
                        if (context.RecipientCounters.Any(rc => campaignTimeUnitIDs.Contains(rc.CampaignTimeUnitId)))
                        {
                            totalRecipients = (from rc in context.RecipientCounters
                                               where campaignTimeUnitIDs.Contains(rc.CampaignTimeUnitId)
                                               select rc.Counter).Sum();
                            // Distinct runs over all the rule's campaigns, so a recipient reached
                            // by two of them counts once here but twice in totalRecipients.
                            uniqueRecipients = (from rc in context.RecipientCounters
                                                where campaignTimeUnitIDs.Contains(rc.CampaignTimeUnitId)
                                                select rc.RecipientId).Distinct().Count();
                        }

                        IQueryable<CampaignStats> clicksForCampaign = clicksQuery.Where(cs => ruleCampaignsIds.Contains(cs.CampaignId));
                        // This never sums an empty set. campaignTimeUnitIDs is non-empty, so at
                        // least one campaign in the filter has a group.
                        countClicks = clicksForCampaign.Sum(ctu => ctu.ClickCount);

                        var newStat = new CampaignStats();
                        newStat.CampaignId = ruleId;
                        newStat.TotalRecipientsCount = totalRecipients;
                        newStat.UniqueRecipientsCount = uniqueRecipients;
                        newStat.ClickCount = countClicks;
                        campaignStats.Add(newStat);
                    }
                }

            }

            Logger.Instance.Trace(string.Format("GetRuleStats called, result='{0}', rules set is '{1}', time of execution is {2}", campaignStats.Count, ruleIds.Count, DateTime.Now.Subtract(now).TotalMilliseconds), EventSeverity.Info);
            return campaignStats;
        }

        public void SaveClickRecords(IEnumerable<ClickRecord> clickRecords)
        {
            var now = DateTime.Now;
            var commandCount = 1;
            using (var connection = dbProviderFactory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();

                foreach (var clickRecord in clickRecords)
                {
                    // Makes sure the time-unit row exists with 0 clicks. Its lookup uses the same
                    // campaign and shifted timestamp as addClicks below, so addClicks always finds
                    // the row and takes its update branch.
                    getOrSetItemID(connection,
                        BlobStringReader.ReadString(9392),
                        BlobStringReader.ReadString(9853), clickRecord.CampaignId,
                        BlobStringReader.ReadString(9874), clickRecord.Timestamp + timeUnitOffset,
                        BlobStringReader.ReadString(9427), 0);

                    addClicks(connection, clickRecord.CampaignId, clickRecord.Timestamp + timeUnitOffset, clickRecord.Clicks);
                    // Starts at 1 and adds 2 per record, so 5 click records log 11.
                    commandCount += 2;
                }
                connection.Close();
            }
            Logger.Instance.Trace(string.Format("AddReportRecords for {0} records, time of execution is {1}", commandCount, DateTime.Now.Subtract(now).TotalMilliseconds), EventSeverity.Info);
        }

        #endregion

        #region helpers

        /// <summary>
        /// Returns the ID of the row matching one column. ExecuteScalar yields null when no row
        /// matches; the row is then inserted and the same select runs again to read its ID. The ID
        /// column must be an int for the casts to succeed.
        /// </summary>
        private int getOrSetItemID(IDbConnection dbConnection, string tableName, string columnName, object value)
        {
            IDbCommand command = dbConnection.CreateCommand();
            command.Parameters.Clear();
            IDbDataParameter parameter = command.CreateParameter();
            // Each parameter name is the prefix plus the column name, the same form insertRecord
            // builds. A column name must therefore also be valid inside a parameter name.
            parameter.ParameterName = BlobStringReader.ReadString(21400) + columnName;
            parameter.Value = value;
            command.Parameters.Add(parameter);
            // Table and column names go into the SQL text, and only the value is bound as a
            // parameter. The names must therefore come from the fixed strings used in this class.
            command.CommandText = string.Format(BlobStringReader.ReadString(23740), tableName, columnName, parameter.ParameterName);

            object result = command.ExecuteScalar();
            if (result != null)
                return (int)result;

            insertRecord(dbConnection, tableName, columnName, value);
            return (int)command.ExecuteScalar();
        }

        /// <summary>
        /// Two-column key variant. value is written only when the row is created, and only if
        /// valueName is non-empty; an existing row is returned unchanged.
        /// </summary>
        private int getOrSetItemID(IDbConnection dbConnection, string tableName,
            string keyName, object keyValue,
            string keyName2, object keyValue2,
            string valueName, object value)
        {
            IDbCommand command = dbConnection.CreateCommand();
            command.Parameters.Clear();
            IDbDataParameter keyParameter = command.CreateParameter();
            keyParameter.ParameterName = BlobStringReader.ReadString(21400) + keyName;
            keyParameter.Value = keyValue;
            command.Parameters.Add(keyParameter);
            IDbDataParameter keyParameter2 = command.CreateParameter();
            keyParameter2.ParameterName = BlobStringReader.ReadString(21400) + keyName2;
            keyParameter2.Value = keyValue2;
            command.Parameters.Add(keyParameter2);
            command.CommandText = string.Format(BlobStringReader.ReadString(23817), tableName, keyName, keyParameter.ParameterName, keyName2, keyParameter2.ParameterName);

            object result = command.ExecuteScalar();
            if (result != null)
                return (int)result;

            var values = new Dictionary<string, object>();
            values.Add(keyName, keyValue);
            values.Add(keyName2, keyValue2);
            if (!string.IsNullOrEmpty(valueName))
                values.Add(valueName, value);
            insertRecord(dbConnection, tableName, values);
            return (int)command.ExecuteScalar();
        }

        /// <summary>
        /// A null or below-1 result from the first statement counts as no row, and a new row is
        /// inserted with the counter column set to 1. Otherwise a separate update statement runs
        /// with the same two keys.
        /// </summary>
        private void incrementCounter(IDbConnection dbConnection, string tableName,
            string keyName, object keyValue,
            string keyName2, object keyValue2)
        {
            IDbCommand command = dbConnection.CreateCommand();
            command.Parameters.Clear();
            IDbDataParameter keyParameter = command.CreateParameter();
            keyParameter.ParameterName = BlobStringReader.ReadString(21400) + keyName;
            keyParameter.Value = keyValue;
            command.Parameters.Add(keyParameter);
            IDbDataParameter keyParameter2 = command.CreateParameter();
            keyParameter2.ParameterName = BlobStringReader.ReadString(21400) + keyName2;
            keyParameter2.Value = keyValue2;
            command.Parameters.Add(keyParameter2);
            command.CommandText = string.Format(BlobStringReader.ReadString(23930), tableName, keyName, keyParameter.ParameterName, keyName2, keyParameter2.ParameterName);

            object result = command.ExecuteScalar();
            if (result == null || (int)result < 1)
            {
                var values = new Dictionary<string, object>();
                values.Add(keyName, keyValue);
                values.Add(keyName2, keyValue2);
                values.Add(BlobStringReader.ReadString(24060), 1);
                insertRecord(dbConnection, tableName, values);
                return;
            }

            IDbCommand updateCommand = dbConnection.CreateCommand();
            updateCommand.Parameters.Clear();
            IDbDataParameter updateParameter = updateCommand.CreateParameter();
            updateParameter.ParameterName = BlobStringReader.ReadString(21400) + keyName;
            updateParameter.Value = keyValue;
            updateCommand.Parameters.Add(updateParameter);
            IDbDataParameter updateParameter2 = updateCommand.CreateParameter();
            updateParameter2.ParameterName = BlobStringReader.ReadString(21400) + keyName2;
            updateParameter2.Value = keyValue2;
            updateCommand.Parameters.Add(updateParameter2);
            updateCommand.CommandText = string.Format(BlobStringReader.ReadString(24075), tableName, keyName, updateParameter.ParameterName, keyName2, updateParameter2.ParameterName);
            updateCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Uses the same lookup template as incrementCounter, keyed on campaign and time unit. When
        /// no row is found, a new row gets the given clicks; otherwise the update statement
        /// receives them as a parameter.
        /// </summary>
        private void addClicks(IDbConnection dbConnection, Guid campaignId, DateTime timeUnit, int clicks)
        {
            string tableName = BlobStringReader.ReadString(9392);
            string campaignColumn = BlobStringReader.ReadString(9853);
            string timeUnitColumn = BlobStringReader.ReadString(9874);
            string clicksColumn = BlobStringReader.ReadString(9427);

            IDbCommand command = dbConnection.CreateCommand();
            command.Parameters.Clear();
            IDbDataParameter campaignParameter = command.CreateParameter();
            campaignParameter.ParameterName = BlobStringReader.ReadString(21400) + campaignColumn;
            campaignParameter.Value = campaignId;
            command.Parameters.Add(campaignParameter);
            IDbDataParameter timeUnitParameter = command.CreateParameter();
            timeUnitParameter.ParameterName = BlobStringReader.ReadString(21400) + timeUnitColumn;
            timeUnitParameter.Value = timeUnit;
            command.Parameters.Add(timeUnitParameter);
            command.CommandText = string.Format(BlobStringReader.ReadString(23930), tableName, campaignColumn, campaignParameter.ParameterName, timeUnitColumn, timeUnitParameter.ParameterName);

            object result = command.ExecuteScalar();
            if (result == null || (int)result < 1)
            {
                var values = new Dictionary<string, object>();
                values.Add(campaignColumn, campaignId);
                values.Add(timeUnitColumn, timeUnit);
                values.Add(clicksColumn, clicks);
                insertRecord(dbConnection, tableName, values);
                return;
            }

            IDbCommand updateCommand = dbConnection.CreateCommand();
            updateCommand.Parameters.Clear();
            IDbDataParameter updateCampaignParameter = updateCommand.CreateParameter();
            updateCampaignParameter.ParameterName = BlobStringReader.ReadString(21400) + campaignColumn;
            updateCampaignParameter.Value = campaignId;
            updateCommand.Parameters.Add(updateCampaignParameter);
            IDbDataParameter updateTimeUnitParameter = updateCommand.CreateParameter();
            updateTimeUnitParameter.ParameterName = BlobStringReader.ReadString(21400) + timeUnitColumn;
            updateTimeUnitParameter.Value = timeUnit;
            updateCommand.Parameters.Add(updateTimeUnitParameter);
            IDbDataParameter clicksParameter = updateCommand.CreateParameter();
            clicksParameter.ParameterName = BlobStringReader.ReadString(21400) + clicksColumn;
            clicksParameter.Value = clicks;
            updateCommand.Parameters.Add(clicksParameter);
            updateCommand.CommandText = string.Format(BlobStringReader.ReadString(24225),
                tableName,
                campaignColumn, updateCampaignParameter.ParameterName,
                timeUnitColumn, updateTimeUnitParameter.ParameterName,
                clicksColumn, clicksParameter.ParameterName);
            updateCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Columns and parameters are appended in one loop over the same keys, so their positions
        /// line up. The parameter names match those built by the other helpers.
        /// </summary>
        private void insertRecord(IDbConnection dbConnection, string tableName, IDictionary<string, object> values)
        {
            string columns = "";
            string parameters = "";
            IDbCommand command = dbConnection.CreateCommand();
            command.Parameters.Clear();
            foreach (string name in values.Keys)
            {
                columns = string.Concat(columns, BlobStringReader.ReadString(24346), name, BlobStringReader.ReadString(24349));
                parameters = string.Concat(parameters, BlobStringReader.ReadString(21400), name, BlobStringReader.ReadString(24354));
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = BlobStringReader.ReadString(21400) + name;
                parameter.Value = values[name];
                command.Parameters.Add(parameter);
            }
            // Removes the separator left after the final entry.
            columns = columns.TrimEnd(new char[] { (char)BlobDataReader.ReadInt32(1816) });
            parameters = parameters.TrimEnd(new char[] { (char)BlobDataReader.ReadInt32(1828) });
            command.CommandText = string.Format(BlobStringReader.ReadString(24357), tableName, columns, parameters);
            command.ExecuteNonQuery();
            command.Dispose();
        }

        private void insertRecord(IDbConnection dbConnection, string tableName, string name, object value)
        {
            var values = new Dictionary<string, object>();
            values.Add(name, value);
            insertRecord(dbConnection, tableName, values);
        }
        #endregion
    }
}
