using System.Collections.Generic;

namespace BRATETOR.ETL.DataServiceInterface
{
    /// <summary>
    /// 数据服务代理接口
    /// </summary>
    public interface IDataServiceProxy
    {
        /// <summary>
        /// 获取数据服务架构定义
        /// </summary>
        /// <param name="info">服务信息</param>
        TDataService GetSchema(DataServiceInfo info);

        /// <summary>
        /// 获取数据源架构定义
        /// </summary>
        /// <param name="info">数据源信息</param>
        TDataSource GetSchema(DataSourceInfo info);

        /// <summary>
        /// 提交申请请求
        /// </summary>
        /// <param name="info">数据源信息</param>
        /// <param name="args">请求数据源参数</param>
        IData GetData(DataSourceInfo info, Dictionary<string, object> args);

        /// <summary>
        /// 枚举数据服务下的数据源列表
        /// </summary>
        /// <param name="info">服务信息</param>
        List<string> Enumerate(DataServiceInfo info);
    }
}
