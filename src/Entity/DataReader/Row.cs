/*
 * A row of string values keyed by column name, stored in a Hashtable, with its position in the
 * result. Add rejects duplicate keys. Set overwrites and swallows any exception. Get turns missing
 * or null entries into an empty string. The static overloads just forward to the instance methods.
 */
using System;
using System.Collections;

namespace BRATETOR.ETL.DataServiceInterface
{
    public class Row
    {
        private int _rowIndex;
        public int RowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        //在静态方法中只能访问静态成员或属性,因为静态成员或属性不属于某个具体的对象,所以_items放在类成员中
        private Hashtable _items = new Hashtable();

        public Row(int rowIndex)
        {
            this.RowIndex = rowIndex;
        }

        internal void Add(string key, string value)
        {
            // Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException
            // on a null key. Callers must therefore pass each column name only once.
            _items.Add(key, value);
        }

        /// <summary> 
        /// 对Row添加一个元素对  
        /// </summary> 
        /// <param name="row">Row实例</param> 
        /// <param name="key">元素名</param>
        /// <param name="value">元素值</param>
        public static void Add(Row row, string key, string value)
        {
            row.Add(key, value);
        }

        public void Set(string key, object value)
        {
            try
            {
                // The indexer adds the key or replaces its value. Any exception, such as a null
                // key, is discarded and the row is left unchanged.
                _items[key] = value;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 给Row的一个元素赋值
        /// </summary>
        public static void Set(Row row, string key, string value)
        {
            row.Set(key, value);
        }

        public string Get(string key)
        {
            try
            {
                object obj = _items[key];
                // A missing key and a stored null both return "", so callers cannot tell them
                // apart.
                return obj != null ? obj.ToString() : string.Empty;
            }
            catch (Exception)
            {
                // This path is reached when the key is null: the Hashtable indexer throws
                // ArgumentNullException, so null is returned instead of "".
                return null;
            }
        }
    }
}
