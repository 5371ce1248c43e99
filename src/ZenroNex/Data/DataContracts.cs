// Stands in for two lost pieces of the data layer: the contract a data source offers and the
// callback ExecuteTransaction runs inside its transaction.
using System.Data;

namespace ZenroNex.Data
{
    public interface IDataSourceType
    {
        /// <summary>The prefix of parameter names in this source's SQL text.</summary>
        string DataParameterVer { get; }
    }

    public delegate void TransCallback(IDbConnection conn, IDbCommand command);
}
