/*
 * Names one column a data source returns and gives its CLR type. Both are set in the constructor
 * and stay writable.
 */
using System;

namespace BRATETOR.ETL.DataServiceInterface
{
    public class TDataSourceColumn
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private Type _dataType;

        public Type DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public TDataSourceColumn(string name, Type dataType)
        {
            this.Name = name;
            this.DataType = dataType;
        }
    }
}
