/*
 * Describes one data source: its name, a value and type kept as strings, a description, and the
 * lists of columns it returns and parameters it takes. It is returned by the proxy, detector and
 * adapter interfaces.
 */
using System;
using System.Collections.Generic;

namespace BRATETOR.ETL.DataServiceInterface
{
    public class TDataSource
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private string _type;

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private List<TDataSourceColumn> _columns;

        public List<TDataSourceColumn> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        private List<TDataSourceParameter> _parameters;

        public List<TDataSourceParameter> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them at once. The setters
        /// still allow them to be replaced or set to null.
        /// </summary>
        public TDataSource()
        {
            _columns = new List<TDataSourceColumn>();
            _parameters = new List<TDataSourceParameter>();
        }
    }
}
