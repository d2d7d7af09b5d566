/*
 * Holds a data service's description: its name, address, credentials and the data sources it
 * exposes. IDataServiceProxy.GetSchema returns it.
 */
using System.Collections.Generic;

namespace BRATETOR.ETL.DataServiceInterface
{
    public class TDataService
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _address;

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }


        private string _authUser;

        public string AuthUser
        {
            get { return _authUser; }
            set { _authUser = value; }
        }

        private string _authPassword;

        public string AuthPassword
        {
            get { return _authPassword; }
            set { _authPassword = value; }
        }


        private List<TDataSource> _dataSources;

        public List<TDataSource> DataSources
        {
            get { return _dataSources; }
            set { _dataSources = value; }
        }

        /// <summary>
        /// The constructor creates an empty source list, so DataSources is non-null unless a caller
        /// assigns null.
        /// </summary>
        public TDataService()
        {
            _dataSources = new List<TDataSource>();
        }
    }
}
