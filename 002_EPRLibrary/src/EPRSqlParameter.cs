/*
 * Describes one SQL parameter by its name, SqlDbType, value and length, all readable and writable
 * through properties.
 */
using System;
using System.Data;

namespace EPRLibrary
{
    public class EPRSqlParameter
    {
        private string name = "";
        /// <summary>
        /// Defaults used by the parameterless constructor: an empty name, the Text type, null
        /// content and a length of 0.
        /// </summary>
        private SqlDbType type = SqlDbType.Text;
        private object content = null;
        private int len = 0;

        public EPRSqlParameter(){}

        /// <summary>
        /// Leaves Length at 0; the four-argument overload is the one that sets it.
        /// </summary>
        public EPRSqlParameter(string name, SqlDbType type, object content)
        {
            this.name = name;
            this.type = type;
            this.content = content;
        }

        public EPRSqlParameter(string name, SqlDbType type, object content, int len)
        {
            this.name = name;
            this.type = type;
            this.content = content;
            this.len = len;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public SqlDbType Type
        {
            get { return type; }
            set { type = value; }
        }

        public object Content
        {
            get { return content; }
            set { content = value; }
        }

        public int Length
        {
            get { return len; }
            set { len = value; }
        }
    }
}
