namespace LordeTro.LandeZa.Migrations
{
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Migrations.Sql;
    using MySql.Data.Entity;

    /// <summary>
    /// The MySQL provider's migration SQL for MariaDB. A migration's own Sql statements are written for SQL Server
    /// and are optional (InitialCreate.CreateCustomIndex tries them and ignores a failure), so each one runs
    /// as dynamic SQL under a handler that ignores its error.
    /// </summary>
    internal sealed class MariaDbMigrationSqlGenerator : MySqlMigrationSqlGenerator
    {
        protected override MigrationStatement Generate(SqlOperation op)
        {
            var statement = base.Generate(op);
            statement.Sql = "BEGIN NOT ATOMIC DECLARE CONTINUE HANDLER FOR SQLEXCEPTION BEGIN END; EXECUTE IMMEDIATE '"
                + statement.Sql.Replace("\\", "\\\\").Replace("'", "''") + "'; END";
            return statement;
        }
    }
}
