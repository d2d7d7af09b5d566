/*
 * Wraps a single scalar as a one-row, one-column result. The only column, "RESULT", takes its type
 * from the runtime type of the value. Get puts the value into that column as a string.
 */
using System;
using BRATETOR.ETL.Infrastructure;
using System.Collections.Generic;

namespace BRATETOR.ETL.DataServiceInterface
{
    public class ValueData : IData
    {
        private List<Column> _columns;

        /// <summary>
        /// 根据类型对象获取对应的列清单
        /// </summary>
        /// <param name="dataType">数据类型对象</param>
        /// <returns>列清单</returns>
        public static List<Column> GetColumns(Type dataType)
        {
            var columns = new List<Column>();

            // Name and Path are both "RESULT", matching the key that Get writes.
            var valueColumn = new Column("RESULT", "RESULT", dataType);
            columns.Add(valueColumn);

            return columns;
        }

        #region IData 成员

        private DataType type;

        public DataType Type
        {
            get { return type; }
            private set { type = value; }
        }

        private object data;

        public object Data
        {
            get { return data; }
            private set { data = value; }
        }

        public ValueData(object data)
        {
            this.Type = DataType.Value;
            this.Data = data;
        }

        public override string ToString()
        {
            // A null Data throws NullReferenceException here, and also in GetSchema.
            return Data.ToString();
        }

        public List<Column> GetSchema()
        {
            if (_columns == null)
            {
                _columns = GetColumns(Data.GetType());
            }

            return _columns;
        }

        public int RowCount
        {
            get { return 1; }
        }

        /// <summary>
        /// The index is only copied into the row, so every index returns the same single value even
        /// though RowCount is 1.
        /// </summary>
        public Row Get(int index)
        {
            var row = new Row(index);

            // Convert.ToString gives an empty string for null, so Get never stores null.
            row.Add("RESULT", System.Convert.ToString(this.Data));

            return row;
        }
        #endregion
    }
}
