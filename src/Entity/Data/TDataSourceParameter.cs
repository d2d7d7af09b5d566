/*
 * Describes one input parameter of a data source: its name, CLR type and an optional description.
 */
using System;

namespace BRATETOR.ETL.DataServiceInterface
{
    public class TDataSourceParameter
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

        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// This overload leaves Description null. Use the three-argument overload to set it.
        /// </summary>
        public TDataSourceParameter(string name, Type dataType)
        {
            this.Name = name;
            this.DataType = dataType;
        }

        public TDataSourceParameter(string name, Type dataType, string description)
        {
            this.Name = name;
            this.DataType = dataType;
            this.Description = description;
        }
    }
}
