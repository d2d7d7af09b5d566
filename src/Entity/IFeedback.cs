using System;

namespace BRATETOR.ETL.DataServiceInterface
{
    /// <summary>
    /// Reports extraction results back to the data provider. passedData and unpassedData hold the
    /// ids of rows that passed or failed within the batch.
    /// </summary>
    public interface IFeedback
    {
        /// <summary>
        /// 向数据提供者提供抽取反馈
        /// </summary>
        /// <param name="source">数据源信息</param>
        /// <param name="batchId">批ID</param>
        /// <param name="sourceId">源ID</param>
        /// <param name="dataCount">数据行数</param>
        /// <param name="passedData">通过行</param>
        /// <param name="unpassedData">未通过行</param>
        void Feedback(DataSourceInfo source, Guid batchId, Guid sourceId, long dataCount, Guid[] passedData, Guid[] unpassedData);
    }
}
