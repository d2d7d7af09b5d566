/*
 * Tags what kind of payload an IData carries, stored as an int with Value = 0 and the rest
 * numbered 1 to 4 in order.
 */
using System;

namespace BRATETOR.ETL.DataServiceInterface
{
    public enum DataType :int
    {
        Value = 0,
        DataTable,
        XmlNode,
        Object,
        Array
    }
}
