/*
 * Describes one output column: its display name, the property path it came from and its CLR type,
 * with the type's full name stored beside the Type. The data wrappers build these lists in their
 * GetSchema methods, and Row entries are keyed by Name.
 */
using System;

namespace BRATETOR.ETL.DataServiceInterface
{
    public class Column
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string path;

        public string Path
        {
            get { return path; }
            // Path can only be set in a constructor, but Name stays writable, so a caller can
            // rename a column while its path stays fixed.
            private set { path = value; }
        }

        private string typeFullName;

        public string TypeFullName 
        {
            get { return typeFullName; }
            set { typeFullName = value; } 
        }

        private Type type;

        public Type Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// This older overload has no separate path, so Path is set to the same value as name.
        /// </summary>
        [Obsolete("使用3个参数的重载")]
        public Column(string name, Type type)
        {
            this.Name = name;
            this.Type = type;
            this.TypeFullName = Type.FullName;
            this.Path = name;
        }

        public Column(string name, string path, Type type)
        {
            this.Path = path;
            this.Name = name;
            this.Type = type;
            // TypeFullName is read from the Type property just assigned, so a null type throws
            // NullReferenceException here.
            this.TypeFullName = Type.FullName;
        }
    }
}
