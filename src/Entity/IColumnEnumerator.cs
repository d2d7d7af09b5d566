/*
 * Contract for listing the columns a data source returns, given that source's connection details.
 */
using System.Collections.Generic;

namespace BRATETOR.ETL.DataServiceInterface
{
    public interface IColumnEnumerator
    {
        List<TDataSourceColumn> GetColumns(DataSourceInfo source);
    }
}
