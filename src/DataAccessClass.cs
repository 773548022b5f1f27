using System.Configuration;
using System.Data;
using System.Data.Common;

namespace ulbempworkplan
{
    public class DataAccessClass
    {
        public DataSet GetDS(string query)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["ulbempworkplan"];
            DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);
            DataSet ds = new DataSet();
            using (DbConnection con = factory.CreateConnection())
            {
                con.ConnectionString = settings.ConnectionString;
                DbCommand cmd = con.CreateCommand();
                cmd.CommandText = query;
                DbDataAdapter da = factory.CreateDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(ds);
            }
            return ds;
        }
    }
}
