using System.Collections.Generic;
using System.Data;

namespace BRATETOR.ETL.DataServiceInterface
{
    /// <summary>
    /// 表示与外部数据服务的交互适配器, 外部数据服务提供者需实现该接口
    /// </summary>
    public interface IExtDSAdapter
    {
        /// <summary>
        /// 列举数据源
        /// </summary>
        List<TDataSource> EnumerateSources();

        /// <summary>
        /// 向数据源提交查询请求,返回结果
        /// </summary>
        /// <param name="dataSourceInfo">数据源信息</param>
        /// <param name="dataDict">查询参数</param>
        DataTable GetData(DataSourceInfo dataSourceInfo, Dictionary<string, object> dataDict);
    }
}
