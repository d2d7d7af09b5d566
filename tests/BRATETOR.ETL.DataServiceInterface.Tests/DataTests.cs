/*
 * Xunit tests that fix how DataTableData, ObjectData, ValueData and Row expose data as strings,
 * and how PropertyUtil flattens nested types. Order nests Customer. Node refers to itself and
 * repeats the leaf name "Name". Leaves mixes an enum, a nullable, a struct, a bool, an indexer and
 * a nested Order to reach each branch of the walk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRATETOR.ETL.Infrastructure;
using Xunit;

namespace BRATETOR.ETL.DataServiceInterface.Tests
{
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

    /// <summary>
    /// Parent has type Node, so the walk skips it. Customer.Name clashes with Node's own Name
    /// column.
    /// </summary>
    public class Node
    {
        public string Name { get; set; }
        public Customer Customer { get; set; }
        public Node Parent { get; set; }
    }

    public class Leaves
    {
        public DayOfWeek Day { get; set; }
        public int? Count { get; set; }
        public DateTime When { get; set; }
        public bool Flag { get; set; }
        /// <summary>
        /// The indexer must not appear among the leaf paths.
        /// </summary>
        public string this[int index] { get { return null; } }
        public Order Order { get; set; }
    }

    public class DataTests
    {
        [Fact]
        public void DataTableData_PresentsSchemaAndRows()
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "Ann");
            // The DBNull cell is read back as an empty string, as the assertion further down
            // shows.
            table.Rows.Add(2, DBNull.Value);

            var data = new DataTableData(table);

            Assert.Equal(DataType.DataTable, data.Type);
            Assert.Equal(new[] { "Id", "Name" }, data.GetSchema().Select(c => c.Name));
            Assert.Equal(new[] { typeof(int), typeof(string) }, data.GetSchema().Select(c => c.Type));
            Assert.Equal(2, data.RowCount);
            // All cell values come back as strings, so int 1 reads as "1".
            Assert.Equal("1", data.Get(0).Get("Id"));
            Assert.Equal("Ann", data.Get(0).Get("Name"));
            Assert.Equal("2", data.Get(1).Get("Id"));
            Assert.Equal(string.Empty, data.Get(1).Get("Name"));
        }

        [Fact]
        public void ObjectData_PresentsNestedObjectAsOneRow()
        {
            var data = new ObjectData(new Order { Id = 7, Customer = new Customer { Name = "Ann", City = "Paris" } });

            Assert.Equal(DataType.Object, data.Type);
            // Column names are the last path segment, while paths keep the "RET" prefix.
            Assert.Equal(new[] { "Id", "Name", "City" }, data.GetSchema().Select(c => c.Name));
            Assert.Equal(new[] { "RET.Id", "RET.Customer.Name", "RET.Customer.City" }, data.GetSchema().Select(c => c.Path));
            Assert.Equal(1, data.RowCount);
            var row = data.Get(0);
            Assert.Equal("7", row.Get("Id"));
            Assert.Equal("Ann", row.Get("Name"));
            Assert.Equal("Paris", row.Get("City"));
            // Asking for a row past the single one gives null rather than throwing.
            Assert.Null(data.Get(1));

            // With Customer left null, its leaves stay in the schema and read as empty strings.
            var empty = new ObjectData(new Order { Id = 8 }).Get(0);
            Assert.Equal("8", empty.Get("Id"));
            Assert.Equal(string.Empty, empty.Get("Name"));
            Assert.Equal(string.Empty, empty.Get("City"));

            var node = new ObjectData(new Node { Name = "child", Customer = new Customer { Name = "Ann" }, Parent = new Node() });
            // The second "Name" would collide with the first, so it keeps its full path as its
            // name. Parent adds nothing, since Node is already being walked.
            Assert.Equal(new[] { "Name", "RET.Customer.Name", "City" }, node.GetSchema().Select(c => c.Name));
            Assert.Equal("child", node.Get(0).Get("Name"));
            Assert.Equal("Ann", node.Get(0).Get("RET.Customer.Name"));
        }

        [Fact]
        public void ValueData_PresentsResultColumn()
        {
            var data = new ValueData(42);

            Assert.Equal(DataType.Value, data.Type);
            var column = Assert.Single(data.GetSchema());
            Assert.Equal("RESULT", column.Name);
            // The column type is the value's runtime type, int for 42.
            Assert.Equal(typeof(int), column.Type);
            Assert.Equal(1, data.RowCount);
            Assert.Equal("42", data.Get(0).Get("RESULT"));
        }

        [Fact]
        public void Row_SetReplacesAndGetOfMissingKeyIsEmpty()
        {
            var row = new Row(0);
            Row.Add(row, "A", "1");
            // Set replaces the existing value for "A" instead of adding a second entry.
            Row.Set(row, "A", "2");

            Assert.Equal("2", row.Get("A"));
            Assert.Equal(string.Empty, row.Get("B"));
        }

        [Fact]
        public void PropertyUtil_ListsLeavesInLineWithValues()
        {
            var paths = new List<string>();
            var types = new List<Type>();
            PropertyUtil.GetPropertyPathList(typeof(Leaves), "RET", ref paths, ref types);

            // Order is expanded two levels down through Customer, and the indexer is absent.
            var expected = new[] { "RET.Day", "RET.Count", "RET.When", "RET.Flag", "RET.Order.Id", "RET.Order.Customer.Name", "RET.Order.Customer.City" };
            Assert.Equal(expected, paths);
            Assert.Equal(new[] { typeof(DayOfWeek), typeof(int?), typeof(DateTime), typeof(bool), typeof(int), typeof(string), typeof(string) }, types);

            var when = new DateTime(2026, 1, 2);
            var valuePaths = new List<string>();
            var values = new List<object>();
            // Count and Order.Customer are left unset so that the null handling is checked at both
            // leaf and branch level.
            var leaves = new Leaves { Day = DayOfWeek.Friday, When = when, Flag = true, Order = new Order { Id = 3 } };
            PropertyUtil.GetPropertyPathValueList(typeof(Leaves), leaves, "RET", ref valuePaths, ref values);

            Assert.Equal(expected, valuePaths);
            // Count is null because it was never set. Both Customer leaves are null because
            // Order.Customer is null.
            Assert.Equal(new object[] { DayOfWeek.Friday, null, when, true, 3, null, null }, values);

            var nodePaths = new List<string>();
            // types already holds entries from the first call and just grows; only the paths are
            // checked here.
            PropertyUtil.GetPropertyPathList(typeof(Node), "RET", ref nodePaths, ref types);
            Assert.Equal(new[] { "RET.Name", "RET.Customer.Name", "RET.Customer.City" }, nodePaths);
        }
    }
}
