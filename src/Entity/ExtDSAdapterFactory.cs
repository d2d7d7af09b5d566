/*
 * Creates an IExtDSAdapter by loading an assembly by name and creating the named type through its
 * public parameterless constructor.
 */
namespace BRATETOR.ETL.DataServiceInterface
{
    public static class ExtDSAdapterFactory
    {
        public static IExtDSAdapter Create(string assemblyName, string typeName)
        {
            var assembly = System.Reflection.Assembly.Load(assemblyName);
            // An unknown type name yields null. A type that does not implement IExtDSAdapter
            // throws InvalidCastException.
            return (IExtDSAdapter)assembly.CreateInstance(typeName);
        }
    }
}
