/*
 * Sets up Entity Framework migrations for the stats count context, so that only explicitly written
 * migrations apply, with SQL from a custom generator.
 */
namespace LordeTro.LandeZa.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<LordeTro.LandeZa.Models.SqlStatsCountStore.SqlStatsCountContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
            // Keyed by the MySQL provider's invariant name, so this generator is used when the
            // context connects through that provider.
            SetSqlGenerator("MySql.Data.MySqlClient", new MariaDbMigrationSqlGenerator());
        }

        protected override void Seed(LordeTro.LandeZa.Models.SqlStatsCountStore.SqlStatsCountContext context)
        {
        }
    }
}
