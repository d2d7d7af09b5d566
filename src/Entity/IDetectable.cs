using System.Collections.Generic;

namespace BRATETOR.ETL.DataServiceInterface
{
    /// <summary>
    /// 表示可侦查的数据服务代理接口
    /// </summary>
    public interface IDetectable
    {
        /// <summary>
        /// 列举监控数据源，返回数据源信息列表
        /// </summary>
        /// <returns>数据源信息列表</returns>
        List<TDataSource> EnumerateSources(DataServiceInfo service);

        /// <summary>
        /// 根据数据源信息返回数据源参数信息列表
        /// </summary>
        List<TDataSourceParameter> EnumeratePrameters(DataSourceInfo source);

        /// <summary>
        /// 根据数据源信息返回数据源列信息列表
        /// </summary>
        List<TDataSourceColumn> EnumerateColumns(DataSourceInfo source);
    }
}
