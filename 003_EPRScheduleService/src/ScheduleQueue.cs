/*
 * Keeps scheduled runs grouped by an integer key in one shared instance: a SortedList holds the
 * keys in ascending order, and each key maps to a FIFO Queue of ScheduleObject. A consumer reads
 * the smallest key with getNextKey and takes its objects with getNextValue until countOnKey
 * reports zero. It then calls remove, so the next key moves to index 0. After add(5,a), add(3,b),
 * add(5,c), the order is b, then a, then c.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace EPRScheduleService
{
    public class ScheduleQueue
    {
        private static ScheduleQueue INSTANCE = null;
        private SortedList list = null;
        private ScheduleQueue()
        {
            list = new SortedList();
        }

        public static ScheduleQueue getInstance()
        {
            if (INSTANCE == null)
                INSTANCE = new ScheduleQueue();
            return INSTANCE;
        }

        public int count()
        {
            return list.Count;
        }
        /// <summary>
        /// Returns -1 when the key is absent, and 0 when its queue exists but has been drained.
        /// </summary>
        public int countOnKey(int key)
        {
            int result = -1;
            try
            {
                if (list.ContainsKey(key))
                {
                    int i = list.IndexOfKey(key);
                    Queue queue = (Queue)list.GetByIndex(i);
                    result = queue.Count;
                }
            }
            catch (Exception exc)
            {

            }
            return result;
        }
        /// <summary>
        /// The first object for a key creates its queue; later ones join the back of it.
        /// </summary>
        public bool add(int key, ScheduleObject obj)
        {
            bool result = false;
            try
            {
                if (list.ContainsKey(key))
                {
                    int i = list.IndexOfKey(key);
                    Queue queue = (Queue)list.GetByIndex(i);
                    queue.Enqueue(obj);
                    list.SetByIndex(i, queue);
                }
                else
                {
                    Queue queue = new Queue();
                    queue.Enqueue(obj);
                    list.Add(key, queue);
                }
                result = true;
            }
            catch (Exception exc)
            {

            }
            return result;
        }
        /// <summary>
        /// Drops the key only when its queue is empty, and returns false while objects remain or
        /// when the key is missing.
        /// </summary>
        public bool remove(int key)
        {
            bool result = false;
            try
            {
                if (list.ContainsKey(key))
                {
                    int i = list.IndexOfKey(key);
                    Queue queue = (Queue)list.GetByIndex(i);
                    if (queue.Count == 0)
                    {
                        list.Remove(key);
                        result = true;
                    }
                    
                }
            }
            catch (Exception exc)
            {
            }
            return result;
        }
        /// <summary>
        /// With no keys, GetKey(0) throws, and this method does not catch it.
        /// </summary>
        public int getNextKey()
        {
            return (int)list.GetKey(0);
        }
        /// <summary>
        /// Returns null when the list is empty or the smallest key's queue is drained, because the
        /// exception thrown in either case is caught.
        /// </summary>
        public ScheduleObject getNextValue()
        {
            ScheduleObject result = null;
            try
            {
                Queue queue = (Queue)list.GetByIndex(0);
                result = (ScheduleObject)queue.Dequeue();
            }
            catch (Exception exc)
            {

            }
            return result;
        }
        public bool clear()
        {
            bool result = false;
            try
            {
                foreach (Queue q in list.Values)
                {
                    q.Clear();
                }
                list.Clear();
                result = true;
            }
            catch (Exception exc)
            {

            }
            return result;
        }
    }
}
