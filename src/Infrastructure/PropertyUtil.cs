/*
 * Flattens a type's public instance properties into dot-joined leaf paths, expanding each
 * class-typed property other than string. Both public methods share Walk, so a type-only walk and
 * a value walk give paths in the same order. Walk fills the paths, types and values lists side by
 * side. A shared walking list holds the types on the current recursion branch so that
 * self-referencing types stop.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BRATETOR.ETL.Infrastructure
{
    /// <summary>
    /// 属性路径工具: 按 "前缀.属性名" 逐层展开类型的公共实例属性
    /// </summary>
    public static class PropertyUtil
    {
        /// <summary>
        /// 获取类型各叶子属性的路径及类型(string 以外的类属性逐层展开, 已在展开途中的类型不再展开, 其属性略去)
        /// </summary>
        /// <param name="type">类型对象</param>
        /// <param name="prefix">路径前缀</param>
        /// <param name="pathList">属性路径清单</param>
        /// <param name="typeList">属性类型清单</param>
        public static void GetPropertyPathList(Type type, string prefix, ref List<string> pathList, ref List<Type> typeList)
        {
            // With no object every value is null, and the value list is a throwaway that is
            // dropped.
            Walk(type, null, prefix, pathList, typeList, new List<object>(), new List<Type>());
        }

        /// <summary>
        /// 获取对象各叶子属性的路径及值, 顺序与 GetPropertyPathList 相同; 途中对象为 null 时其叶子值为 null
        /// </summary>
        /// <param name="type">类型对象</param>
        /// <param name="obj">对象实例</param>
        /// <param name="prefix">路径前缀</param>
        /// <param name="pathList">属性路径清单</param>
        /// <param name="valueList">属性值清单</param>
        public static void GetPropertyPathValueList(Type type, object obj, string prefix, ref List<string> pathList, ref List<object> valueList)
        {
            // The type list here is a throwaway; only paths and values reach the caller.
            Walk(type, obj, prefix, pathList, new List<Type>(), valueList, new List<Type>());
        }

        private static void Walk(Type type, object obj, string prefix, List<string> pathList, List<Type> typeList, List<object> valueList, List<Type> walking)
        {
            walking.Add(type);
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers are skipped. So is any property whose type is already on the current
                // branch, and it adds no leaves: Node.Parent is dropped because Node is being
                // walked.
                if (property.GetIndexParameters().Length > 0 || walking.Contains(property.PropertyType))
                {
                    continue;
                }

                var path = prefix + "." + property.Name;
                // A null parent still lists its nested leaves with null values, so Order.Customer
                // = null gives null for RET.Customer.Name and RET.Customer.City.
                var value = obj != null ? property.GetValue(obj, null) : null;

                // Value types (int, enums, DateTime, int?) and string become leaves. Any other
                // class, collections included, is expanded into its own public properties.
                if (property.PropertyType.IsClass && property.PropertyType != typeof(string))
                {
                    Walk(property.PropertyType, value, path, pathList, typeList, valueList, walking);
                }
                else
                {
                    // The three lists are appended together, so index i in each of them describes
                    // the same leaf.
                    pathList.Add(path);
                    typeList.Add(property.PropertyType);
                    valueList.Add(value);
                }
            }
            // Removing the type again lets sibling branches expand it; only a repeat on the same
            // branch is blocked.
            walking.Remove(type);
        }
    }
}
