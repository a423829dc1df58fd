/*
 * Lets ADO.NET's generic DbProviderFactory API create Npgsql connections, commands, command
 * builders and parameters. Each call returns a fresh, unconfigured object, and members not
 * overridden here keep the base class behavior.
 */
using System.Data.Common;
using Npgsql;

namespace JalteTia.Persistencia.Schema.Npgsql
{
    public class NpgsqlFactory: DbProviderFactory
    {
        public override DbConnection CreateConnection()
        {
            return new NpgsqlConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new NpgsqlCommand();
        }

        public override DbCommandBuilder CreateCommandBuilder()
        {
            return new NpgsqlCommandBuilder();
        }

        public override DbParameter CreateParameter()
        {
            return new NpgsqlParameter();
        }
    }
}
