/*
 * Checks that ExtDSAdapterFactory and DtSerProxyFactory create instances from an assembly name and
 * a full type name, and return null for a type they cannot find. The stub types are defined in
 * this same test assembly.
 */
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace BRATETOR.ETL.DataServiceInterface.Tests
{
    /// <summary>
    /// Stub adapter; its empty table is named after the requested data source.
    /// </summary>
    public class TestAdapter : IExtDSAdapter
    {
        public List<TDataSource> EnumerateSources()
        {
            return new List<TDataSource> { new TDataSource { Name = "orders" } };
        }

        public DataTable GetData(DataSourceInfo dataSourceInfo, Dictionary<string, object> dataDict)
        {
            return new DataTable(dataSourceInfo.DataSource);
        }
    }

    public class TestProxy : IDataServiceProxy
    {
        /// <summary>
        /// Both GetSchema overloads echo their input, so nothing outside the stub is needed.
        /// </summary>
        public TDataService GetSchema(DataServiceInfo info) { return new TDataService { Address = info.Address }; }

        public TDataSource GetSchema(DataSourceInfo info) { return new TDataSource { Name = info.DataSource }; }

        /// <summary>
        /// Wraps args["x"] in ValueData so the test can read it back through the RESULT column. A
        /// missing "x" throws.
        /// </summary>
        public IData GetData(DataSourceInfo info, Dictionary<string, object> args) { return new ValueData(args["x"]); }

        public List<string> Enumerate(DataServiceInfo info) { return new List<string> { "orders" }; }
    }

    public class FactoryTests
    {
        /// <summary>
        /// The test assembly itself, so the stub types can be found by name.
        /// </summary>
        private const string AssemblyName = "BRATETOR.ETL.DataServiceInterface.Tests";

        [Fact]
        public void ExtDSAdapterFactory_LoadsProviderByName()
        {
            // FullName supplies the namespace-qualified name the factory is given.
            var adapter = ExtDSAdapterFactory.Create(AssemblyName, typeof(TestAdapter).FullName);

            Assert.IsType<TestAdapter>(adapter);
            Assert.Equal("orders", adapter.EnumerateSources()[0].Name);
            // An unknown type name gives null rather than an exception.
            Assert.Null(ExtDSAdapterFactory.Create(AssemblyName, "No.Such.Adapter"));
        }

        [Fact]
        public void DtSerProxyFactory_LoadsProviderByName()
        {
            var proxy = DtSerProxyFactory.Create(AssemblyName, typeof(TestProxy).FullName);

            Assert.IsType<TestProxy>(proxy);
            // The boxed 5 passes through ValueData and comes back as the string "5".
            Assert.Equal("5", proxy.GetData(new DataSourceInfo("local"), new Dictionary<string, object> { { "x", 5 } }).Get(0).Get("RESULT"));
            Assert.Null(DtSerProxyFactory.Create(AssemblyName, "No.Such.Proxy"));
        }
    }
}
