/*
 * Common shape for the results read by index: a type tag, the raw payload, a column schema, a row
 * count and per-row access through Row.
 */
using System;
using System.Collections.Generic;

namespace BRATETOR.ETL.DataServiceInterface
{
    public interface IData
    {
        DataType Type { get; }

        object Data { get; }

        List<Column> GetSchema();

        int RowCount { get; }

        Row Get(int index);
    }
}
