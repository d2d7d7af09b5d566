/*
 * Builds an order table through an adapter, wraps it, a nested object and a single value in the
 * three IData wrappers, and prints each one's schema and rows. OrderAdapter turns the "count"
 * argument into that many rows. Main gets the adapter from ExtDSAdapterFactory by assembly name
 * and full type name. Print is the one path all three wrappers go through.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRATETOR.ETL.DataServiceInterface;

namespace DataServiceExample
{
    /// <summary>
    /// 示例外部数据服务适配器: 返回一张订单表
    /// </summary>
    public class OrderAdapter : IExtDSAdapter
    {
        public List<TDataSource> EnumerateSources()
        {
            // The single source is named "orders", the same name Main puts in
            // DataSourceInfo.DataSource.
            return new List<TDataSource> { new TDataSource { Name = "orders" } };
        }

        public DataTable GetData(DataSourceInfo dataSourceInfo, Dictionary<string, object> dataDict)
        {
            // The table is named after the requested data source, so here it is "orders".
            var table = new DataTable(dataSourceInfo.DataSource);
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Amount", typeof(decimal));
            // The (int) cast needs "count" to hold a boxed int. A missing key or another numeric
            // type throws. A count of 3 gives ids 1 to 3, and zero or less gives an empty table
            // that still has both columns.
            for (int id = 1; id <= (int)dataDict["count"]; id++)
            {
                // Amount is ten times the id as a decimal, so id 3 gets 30.
                table.Rows.Add(id, id * 10m);
            }
            return table;
        }
    }

    public class Customer
    {
        public string Name { get; set; }
        public string City { get; set; }
    }

    public class Order
    {
        public int Id { get; set; }
        public Customer Customer { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            // The tests show that an unknown type name gives null, which would make the GetData
            // call below throw.
            var adapter = ExtDSAdapterFactory.Create("DataServiceExample", "DataServiceExample.OrderAdapter");
            var source = new DataSourceInfo("local") { DataSource = "orders" };
            Print("DataTableData", new DataTableData(adapter.GetData(source, new Dictionary<string, object> { { "count", 3 } })));

            var order = new Order { Id = 7, Customer = new Customer { Name = "Ann", City = "Paris" } };
            // Per the tests, Order flattens to columns Id, Name and City with paths RET.Id,
            // RET.Customer.Name and RET.Customer.City.
            Print("ObjectData", new ObjectData(order));

            Print("ValueData", new ValueData(6 * 7));
        }

        private static void Print(string title, IData data)
        {
            // The schema is read once and used for both the header and every row, so the values
            // print in column order.
            var columns = data.GetSchema();
            Console.WriteLine(title + ":");
            Console.WriteLine("  columns: " + string.Join(", ", columns.Select(c => c.Name + " (" + c.Path + ", " + c.Type.Name + ")")));
            for (int index = 0; index < data.RowCount; index++)
            {
                var row = data.Get(index);
                // Values are looked up by column Name, not Path; the tests show a missing key
                // reads as an empty string.
                Console.WriteLine("  row " + index + ": " + string.Join(", ", columns.Select(c => c.Name + "=" + row.Get(c.Name))));
            }
        }
    }
}
