/*
 * Creates an IDataServiceProxy by loading an assembly by name and creating the named type through
 * its public parameterless constructor.
 */
namespace BRATETOR.ETL.DataServiceInterface
{
    public static class DtSerProxyFactory
    {
        public static IDataServiceProxy Create(string assemblyName, string typeName)
        {
            var assembly = System.Reflection.Assembly.Load(assemblyName);
            // CreateInstance returns null if the type is not found, and the cast passes that null
            // through. A type that does not implement the interface throws InvalidCastException.
            return (IDataServiceProxy)assembly.CreateInstance(typeName);
        }
    }
}
