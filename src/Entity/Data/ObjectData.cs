/*
 * Presents one object as a single-row result. GetColumns uses PropertyUtil to walk the type's
 * property paths, starting from the root "RET", and makes one column per path. Get walks the
 * instance's path values and pairs them with those columns by position. It only works if both
 * walks return the same paths in the same order. The schema is cached after the first GetSchema
 * call, and Get calls GetSchema first.
 */
using System;
using BRATETOR.ETL.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace BRATETOR.ETL.DataServiceInterface
{
    public class ObjectData : IData
    {
        private object _object;

        #region IData 成员

        private DataType type;

        /// <summary>
        /// 根据类型对象获取对应的列清单
        /// </summary>
        /// <param name="dataType">数据类型对象</param>
        /// <returns>列清单</returns>
        public static List<Column> GetColumns(Type dataType)
        {
            var columns = new List<Column>();

            var propPathList = new List<string>();
            var propTypeList = new List<Type>();
            // propPathList and propTypeList are filled in parallel, so the same index gives a path
            // and its type.
            PropertyUtil.GetPropertyPathList(dataType, "RET", ref propPathList, ref propTypeList);

            for (int iProp = 0; iProp < propPathList.Count; iProp++)
            {
                var propPath = propPathList[iProp];

                // The short name is the last dotted segment. For example, "RET.Order.Id" gives the
                // name "Id".
                var column = new Column(
                    propPath.Split('.').Last(),
                    propPathList[iProp],
                    propTypeList[iProp]
                    );

                //属性名与前面的列重名时, 以完整路径为列名
                if (columns.Any(c => c.Name == column.Name))
                {
                    // For example, if "RET.Id" came first, a later "RET.Order.Id" is named
                    // "RET.Order.Id" rather than "Id". Only names already in the list are checked,
                    // so the first column keeps its short name.
                    column.Name = column.Path;
                }

                columns.Add(column);
            }

            return columns;
        }

        public DataType Type
        {
            get { return type; }
            private set { type = value; }
        }

        private object data;

        public object Data
        {
            get { return data; }
            private set { data = value; }
        }

        private List<Column> _columns = null;

        public ObjectData(object data)
        {
            this.Type = DataType.Object;
            this.Data = data;
            this._object = data;
        }

        public List<Column> GetSchema()
        {
            if (_columns == null)
            {
                // The type comes from the runtime object, so a null Data throws here.
                _columns = GetColumns(Data.GetType());
            }

            return _columns;
        }

        public int RowCount
        {
            get { return 1; }
        }

        public Row Get(int index)
        {
            var columns = GetSchema();

            //BRQL暂不支持序列的返回
            if (index > 0)
            {
                // Any index above zero yields null rather than a row. Negative indexes are not
                // caught here and go on to build row 0's values under that index.
                return null;
            }

            var row = new Row(index);
            var paths = new List<string>();
            var values = new List<object>();
            // values[iCol] is matched to columns[iCol] by position, so a value list shorter than
            // the schema throws ArgumentOutOfRangeException.
            PropertyUtil.GetPropertyPathValueList(_object.GetType(), _object, "RET", ref paths, ref values);

            for (int iCol = 0; iCol < columns.Count; iCol++)
            {
                if (values[iCol] != null)
                {
                    Row.Add(row, columns[iCol].Name
                        , values[iCol].ToString());
                }
                else
                {
                    // A null value is stored as null, and Row.Get later returns it as an empty
                    // string.
                    Row.Add(row, columns[iCol].Name
                        , null);
                }
            }

            return row;
        }
        #endregion
    }
}
