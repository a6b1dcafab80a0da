using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.IO;
using System.IO.Compression;
using System.Xml;
using App;

namespace LordeTro.LandeZa.Models.SqlStatsCountStore
{
    /// <summary>
    /// The statistics database, in the tables that the migrations create. The connection string is the one
    /// SqlStatsCountStore reads for its ADO.NET commands.
    /// </summary>
    public sealed class SqlStatsCountContext : DbContext
    {
        static SqlStatsCountContext()
        {
            MySqlCharSetAlias.Register();
        }

        public SqlStatsCountContext()
            : base("name=" + BlobStringReader.ReadString(25340))
        {
        }

        public DbSet<Agent> Agents { get; set; }

        public DbSet<CampaignTimeUnit> CampaignTimeUnits { get; set; }

        public DbSet<AgentCounter> AgentCounters { get; set; }

        public DbSet<SenderCounter> SenderCounters { get; set; }

        public DbSet<RecipientCounter> RecipientCounters { get; set; }

        public DbSet<SkipReasonCounter> SkipReasonCounters { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            modelBuilder.Entity<Agent>().Property(a => a.HostName).HasColumnName("UserName");
        }

        /// <summary>
        /// The model that a migration's Target names: this context's EDMX, gzipped and in Base64, as EF stores it.
        /// </summary>
        internal static string GetCompressedModel()
        {
            using (var context = new SqlStatsCountContext())
            using (var buffer = new MemoryStream())
            {
                using (var gzip = new GZipStream(buffer, CompressionMode.Compress))
                using (var writer = XmlWriter.Create(gzip, new XmlWriterSettings { Indent = true }))
                {
                    EdmxWriter.WriteEdmx(context, writer);
                }
                return Convert.ToBase64String(buffer.ToArray());
            }
        }
    }
}
