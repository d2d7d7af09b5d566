/*
 * Wraps a DataTable so it can be read through IData. GetSchema turns the table's columns into
 * Column entries. Get builds a Row for one table row, with each cell converted to a string and
 * keyed by column name.
 */
using System.Collections.Generic;
using System.Data;
using System;

namespace BRATETOR.ETL.DataServiceInterface
{
    public class DataTableData : IData
    {
        private DataTable _dataTable;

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

        private List<Column> _columns = null;

        public DataTableData(DataTable data)
        {
            this.Type = DataType.DataTable;
            this.Data = data;
            this._dataTable = data;
        }

        public List<Column> GetSchema()
        {
            // The schema is built on the first call and cached, so columns added to the table
            // later never appear in it.
            if (_columns == null)
            {
                _columns = new List<Column>();
                var dataTable = this.Data as DataTable;
                if (dataTable != null)
                {
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        // The two-argument constructor makes Path equal to the column name.
                        _columns.Add(new Column(column.ColumnName, column.DataType));
                    }
                }
            }

            return _columns;
        }

        public int RowCount
        {
            get { return _dataTable.Rows.Count; }
        }

        public Row Get(int index)
        {
            var columns = GetSchema();
            var rowData = _dataTable.Rows[index];
            var row = new Row(index);

            for (int iCol = 0; iCol < columns.Count; iCol++)
            {
                // Convert.ToString turns DBNull cells into empty strings. An index outside the
                // table's rows makes the Rows indexer throw.
                row.Add(columns[iCol].Name
                    , System.Convert.ToString(rowData[columns[iCol].Name]));
            }

            return row;
        }
        #endregion
    }
}
