/*
 * Carries everything needed to reach one data source: the service address, authentication flag and
 * credentials, an integer auth type, and the source's name, value, integer type and a settings
 * string. Proxies, adapters, detectors and feedback receivers all receive it. The constructors set
 * only the address and auth fields, so the source fields must be set afterwards through their
 * setters.
 */
namespace BRATETOR.ETL.DataServiceInterface
{
    public class DataSourceInfo
    {
        private string _address;
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        private bool _needAuth;
        public bool NeedAuth
        {
            get { return _needAuth; }
            private set { _needAuth = value; }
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

        /// <summary>
        /// AuthType and DataSourceType are plain integers, and nothing here fixes what their values
        /// mean.
        /// </summary>
        private int _authType;
        public int AuthType
        {
            get { return _authType; }
            set { _authType = value; }
        }

        /// <summary>
        /// DataSource and DataSourceValue match TDataSource's Name and Value as strings. Nothing
        /// here links the two objects.
        /// </summary>
        private string _dataSource;
        public string DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        private string _dataSourceValue;
        public string DataSourceValue
        {
            get { return _dataSourceValue; }
            set { _dataSourceValue = value; }
        }

        private int _dataSourceType;
        public int DataSourceType
        {
            get { return _dataSourceType; }
            set { _dataSourceType = value; }
        }

        /// <summary>
        /// Settings is an opaque string that is stored but never parsed here.
        /// </summary>
        private string _settings;
        public string Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }


        public DataSourceInfo(string address)
        {
            this.Address = address;
            // Credentials are left null and NeedAuth is false. AuthType keeps its default of 0.
            this.NeedAuth = false;
        }

        public DataSourceInfo(string address, bool needAuth, string authUser, string authPassword)
        {
            this.Address = address;
            this.AuthUser = authUser;
            this.AuthPassword = authPassword;
            // NeedAuth is the only flag set here. AuthType and the source fields keep their
            // defaults until they are assigned.
            this.NeedAuth = needAuth;
        }
    }
}
