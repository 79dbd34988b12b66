/*
 * Stores report objects keyed by integer ID and adds, on top of Dictionary, an insert that can
 * overwrite and access by position.
 */
using System;
using System.Collections.Generic;

namespace EPRLibrary
{
    public class DataList : Dictionary<int, object>
    {
        public DataList() { }

        /// <summary>
        /// Returns true when the value was stored. With bForce, an existing key is removed and
        /// re-added with the new value; without it, the existing entry stays and false is returned.
        /// Any exception is swallowed and also yields false.
        /// </summary>
        public bool add(int key, object value, bool bForce)
        {
            bool bRet = false;

            try
            {
                if (ContainsKey(key) && bForce)
                {
                    this.Remove(key);
                    this.Add(key, value);
                    bRet = true;
                }
                else if (ContainsKey(key) && !bForce)
                {
                    bRet = false;
                }
                else
                {
                    this.Add(key, value);
                    bRet = true;
                }
            }
            catch (Exception){}

            return bRet;
        }

        /// <summary>
        /// Collects getId() from every value, each of which must be a DataReport; a value of
        /// another type stops the loop, and the IDs gathered so far are returned.
        /// </summary>
        public List<object> getKeyList()
        {
            List<object> keyList = new List<object>();

            try
            {
                foreach(KeyValuePair<int, object> item in this)
                {
                    DataReport item2 = (DataReport)item.Value;
                    keyList.Add(item2.getId());
                }
            }
            catch (Exception){}

            return keyList;
        }

        /// <summary>
        /// Returns the value at zero-based position i in enumeration order. For example, i = 2
        /// skips two entries and returns the third. An i at or above Count gives null, and any i of
        /// 0 or less gives the first entry.
        /// </summary>
        public object getValue(int i)
        {
            object obj = null;

            try
            {
                int tmp = -1;

                foreach(KeyValuePair<int, object> item in this)
                {
                    tmp++;

                    if (tmp < i) continue;

                    obj = item.Value;
                    break;
                }
            }
            catch (Exception){}

            return obj;
        }
    }
}
