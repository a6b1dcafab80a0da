namespace LordeTro.LandeZa.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<LordeTro.LandeZa.Models.SqlStatsCountStore.SqlStatsCountContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(LordeTro.LandeZa.Models.SqlStatsCountStore.SqlStatsCountContext context)
        {
        }
    }
}
