using System.Data.SqlClient;
using System.Data;
using System.Data.Common;

namespace ZenroNex.Data
{
	public class SQLServerSource:DataSourceBase
	{
		private SqlConnection conn;

		protected override DbDataAdapter CreateDbDataAdapter(IDbCommand commmand)
		{
			// The cast throws InvalidCastException unless the command is a SqlCommand.
			return new SqlDataAdapter((SqlCommand)commmand);
		}

		public override IDataParameter CreateParameter(string parametername, object parametervalue)
		{
			return new SqlParameter(parametername, parametervalue);
		}
	}
}
