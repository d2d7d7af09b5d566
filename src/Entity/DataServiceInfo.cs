/*
 * Carries the address and optional credentials used to reach a data service. It is passed to
 * IDataServiceProxy.GetSchema, Enumerate and IDetectable.EnumerateSources.
 */
namespace BRATETOR.ETL.DataServiceInterface
{
    public class DataServiceInfo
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

        public DataServiceInfo(string address)
        {
            this.Address = address;
            // Without credentials, NeedAuth is false and the user and password stay null.
            this.NeedAuth = false;
        }

        public DataServiceInfo(string address, bool needAuth, string authUser, string authPassword)
        {
            this.Address = address;
            this.AuthUser = authUser;
            this.AuthPassword = authPassword;
            // NeedAuth is taken as given and is not checked against whether a user or password was
            // supplied.
            this.NeedAuth = needAuth;
        }
    }
}
