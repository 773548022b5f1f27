// SQL Server stand-in: SQL Server can't be had here, so this ADO.NET provider hands the page's
// queries to PostgreSQL through Npgsql, turning the one T-SQL form that the page sends,
// exec Name @p='v',@q='w', into select * from Name(p => 'v', q => 'w') before it fills.
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;

namespace ulbempworkplan.Stubs
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection() { return new NpgsqlConnection(); }
        public override DbCommand CreateCommand() { return new NpgsqlCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new ExecDataAdapter(); }
    }

    public class ExecDataAdapter : DbDataAdapter
    {
        static readonly Regex Exec = new Regex(@"^\s*exec\s+(\w+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Param = new Regex(@"@(\w+)\s*=\s*('(?:[^']|'')*')");

        public static string ToSelect(string sql)
        {
            Match exec = Exec.Match(sql);
            if (!exec.Success) return sql;
            var args = Param.Matches(exec.Groups[2].Value).Cast<Match>()
                .Select(p => p.Groups[1].Value + " => " + p.Groups[2].Value);
            return "select * from " + exec.Groups[1].Value + "(" + string.Join(", ", args) + ")";
        }

        protected override int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable, IDbCommand command, CommandBehavior behavior)
        {
            command.CommandText = ToSelect(command.CommandText);
            return base.Fill(dataSet, startRecord, maxRecords, srcTable, command, behavior);
        }
    }
}
