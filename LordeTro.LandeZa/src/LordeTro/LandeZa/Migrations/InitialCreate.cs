/*
 * Builds the SQL Server schema for campaign statistics: a CampaignTimeUnit table of per-campaign
 * click counts over time, lookup tables for senders, recipients and agents, and four counter
 * tables keyed by time unit plus one other dimension. Up creates the tables, then adds extra
 * nonclustered indexes through raw SQL, and afterwards sets a static flag so that later calls to
 * Up in the same process return at once. Down reverses the schema in three passes: indexes, then
 * foreign keys, then tables. The IMigrationMetadata members give the migrations framework this
 * migration's identifier and its target model snapshot.
 */
using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.LandeZa.Migrations
{
    public sealed class InitialCreate : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Shared by every instance in the process. It starts false and is set true only at the end
        /// of a full Up run, so one process builds the schema at most once unless other code resets
        /// it.
        /// </summary>
        public static bool SkipMigration;
        public override void Up()
        {
            // When the flag is already set, Up only logs a message and queues no schema
            // operations.
            if (SkipMigration)
            {
                EventLog.Log("Up migration is skipped.");
                return;
            }

            EventLog.Log("Up migration starts...");

            CreateTable(
                "dbo.CampaignTimeUnit",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    CampaignId = c.Guid(nullable: false),
                    TimeUnit = c.DateTime(nullable: false),
                    Clicks = c.Int(nullable: false),
                })
                .PrimaryKey(t => t.Id);

            // Each counter table has an identity Id column, but its primary key is the pair of
            // time unit and dimension key. This allows one Counter row per pair, for example one
            // row per sender in one time unit. The cascading foreign keys delete these rows when
            // their parent row is deleted.
            CreateTable(
                "dbo.AgentLog",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    CampaignTimeUnitId = c.Int(nullable: false),
                    SenderId = c.Int(nullable: false),
                    Counter = c.Int(nullable: false),
                })
                .PrimaryKey(t => new { t.CampaignTimeUnitId, t.SenderId })
                .ForeignKey("dbo.CampaignTimeUnit", t => t.CampaignTimeUnitId, cascadeDelete: true)
                .ForeignKey("dbo.Sender", t => t.SenderId, cascadeDelete: true)
                .Index(t => t.CampaignTimeUnitId)
                .Index(t => t.SenderId);

            CreateTable(
                "dbo.Sender",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Address = c.String(maxLength: 50),
                })
                .PrimaryKey(t => t.Id);

            CreateTable(
                "dbo.DialerLog",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    CampaignTimeUnitId = c.Int(nullable: false),
                    RecipientId = c.Int(nullable: false),
                    Counter = c.Int(nullable: false),
                })
                .PrimaryKey(t => new { t.CampaignTimeUnitId, t.RecipientId })
                .ForeignKey("dbo.CampaignTimeUnit", t => t.CampaignTimeUnitId, cascadeDelete: true)
                .ForeignKey("dbo.Recipient", t => t.RecipientId, cascadeDelete: true)
                .Index(t => t.CampaignTimeUnitId)
                .Index(t => t.RecipientId);

            CreateTable(
                "dbo.Recipient",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    Address = c.String(maxLength: 50),
                })
                .PrimaryKey(t => t.Id);

            CreateTable(
                "dbo.MessagingLog",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    CampaignTimeUnitId = c.Int(nullable: false),
                    AgentId = c.Int(nullable: false),
                    Counter = c.Int(nullable: false),
                })
                .PrimaryKey(t => new { t.CampaignTimeUnitId, t.AgentId })
                .ForeignKey("dbo.CampaignTimeUnit", t => t.CampaignTimeUnitId, cascadeDelete: true)
                .ForeignKey("dbo.Agent", t => t.AgentId, cascadeDelete: true)
                .Index(t => t.CampaignTimeUnitId)
                .Index(t => t.AgentId);

            CreateTable(
                "dbo.Agent",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    UserName = c.String(maxLength: 50),
                })
                .PrimaryKey(t => t.Id);

            // SkipReasonId is a plain byte with no foreign key, so any value from 0 to 255 is
            // accepted.
            CreateTable(
                "dbo.SkippedRecipientLog",
                c => new
                {
                    Id = c.Int(nullable: false, identity: true),
                    SkipReasonId = c.Byte(nullable: false),
                    CampaignTimeUnitId = c.Int(nullable: false),
                    Counter = c.Int(nullable: false),
                })
                .PrimaryKey(t => new { t.CampaignTimeUnitId, t.SkipReasonId })
                .ForeignKey("dbo.CampaignTimeUnit", t => t.CampaignTimeUnitId, cascadeDelete: true)
                .Index(t => t.CampaignTimeUnitId);

            // These indexes cover the lookup and filter columns, which the fluent calls above
            // leave unindexed.
            CreateCustomIndex("dbo.CampaignTimeUnit", "CampaignId", isUnique: false);
            CreateCustomIndex("dbo.CampaignTimeUnit", "TimeUnit", isUnique: false);
            CreateCustomIndex("dbo.Agent", "UserName", isUnique: false);
            CreateCustomIndex("dbo.Sender", "Address", isUnique: false);
            CreateCustomIndex("dbo.Recipient", "Address", isUnique: false);

            // Set only after every operation has been queued, so an exception thrown earlier in Up
            // leaves the flag false.
            SkipMigration = true;
        }

        /// <summary>
        /// The foreign keys are dropped before any table, so the tables can then be dropped in any
        /// order without breaking a constraint.
        /// </summary>
        public override void Down()
        {
            DropIndex("dbo.SkippedRecipientLog", new[] { "CampaignTimeUnitId" });
            DropIndex("dbo.MessagingLog", new[] { "AgentId" });
            DropIndex("dbo.MessagingLog", new[] { "CampaignTimeUnitId" });
            DropIndex("dbo.DialerLog", new[] { "RecipientId" });
            DropIndex("dbo.DialerLog", new[] { "CampaignTimeUnitId" });
            DropIndex("dbo.AgentLog", new[] { "SenderId" });
            DropIndex("dbo.AgentLog", new[] { "CampaignTimeUnitId" });
            DropForeignKey("dbo.SkippedRecipientLog", "CampaignTimeUnitId", "dbo.CampaignTimeUnit");
            DropForeignKey("dbo.MessagingLog", "AgentId", "dbo.Agent");
            DropForeignKey("dbo.MessagingLog", "CampaignTimeUnitId", "dbo.CampaignTimeUnit");
            DropForeignKey("dbo.DialerLog", "RecipientId", "dbo.Recipient");
            DropForeignKey("dbo.DialerLog", "CampaignTimeUnitId", "dbo.CampaignTimeUnit");
            DropForeignKey("dbo.AgentLog", "SenderId", "dbo.Sender");
            DropForeignKey("dbo.AgentLog", "CampaignTimeUnitId", "dbo.CampaignTimeUnit");
            DropTable("dbo.SkippedRecipientLog");
            DropTable("dbo.Agent");
            DropTable("dbo.MessagingLog");
            DropTable("dbo.Recipient");
            DropTable("dbo.DialerLog");
            DropTable("dbo.Sender");
            DropTable("dbo.AgentLog");
            DropTable("dbo.CampaignTimeUnit");
        }

        /// <summary>
        /// Builds a CREATE INDEX statement whose index name comes only from the column name. For
        /// example, ("dbo.Agent", "UserName", false) gives "CREATE NONCLUSTERED INDEX [IX_UserName]
        /// ON dbo.Agent ([UserName])". Sender and Recipient therefore both get an index named
        /// IX_Address, and SQL Server accepts this because the two indexes are on different tables.
        /// Down never drops these indexes on their own; they are removed when their tables are
        /// dropped.
        /// </summary>
        private void CreateCustomIndex(string tableName, string columnName, bool isUnique)
        {
            try
            {
                // Any exception thrown by this Sql call is caught and discarded, so Up carries on
                // with the remaining indexes.
                Sql(string.Format("CREATE {0}NONCLUSTERED INDEX [IX_{2}] ON {1} ([{2}])", (isUnique ? "UNIQUE " : ""), tableName, columnName));
            }
            catch { }
        }

        /// <summary>
        /// The migrations framework uses this identifier to record which migrations have been
        /// applied.
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201505131637223_InitialCreate"; }
        }

        string IMigrationMetadata.Source
        {
            // A null source snapshot means there is no earlier model to compare against.
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            // The compressed model that the context returns is recorded as the schema state after
            // this migration.
            get { return LordeTro.LandeZa.Models.SqlStatsCountStore.SqlStatsCountContext.GetCompressedModel(); }
        }
    }
}
