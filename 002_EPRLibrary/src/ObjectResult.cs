#region namespaces
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
#endregion

namespace EPRLibrary
{
    /// <summary>
    /// Shared hand-off between a producer that enqueues DataTables and ObjectWriter.queueWriter().
    /// It also carries the report totals and the finished and interrupt flags.
    /// </summary>
    public class ObjectResult
    {
        private static ObjectResult INSTANCE = null;
        private Queue queue = null;
        private volatile bool bFinished = false;
        private volatile bool bInterrupt = false;
        private string message = "";
        private long count = 0;
        private long errors = 0;

        #region Constructor
        private ObjectResult()
        {
            queue = Queue.Synchronized(new Queue());
        }
        #endregion

        /// <summary>
        /// All callers share the one instance created on first call.
        /// </summary>
        public static ObjectResult getInstance()
        {
            if (INSTANCE == null)
                INSTANCE = new ObjectResult();
            return INSTANCE;
        }

        /// <summary>
        /// Resets counter and queue completely
        /// </summary>
        public void reset()
        {
            // Clears count, the finished flag and all queued tables. errors and the interrupt flag
            // are kept.
            count = 0;
            bFinished = false;
            queue.Clear();
        }

        /// <summary>
        /// Return if queueing has finished
        /// </summary>
        /// <returns></returns>
        public bool isFinished()
        {
            return bFinished;
        }

        /// <summary>
        /// Set the external flag for stopping writing to reportresult
        /// </summary>
        public void setFinished()
        {
            bFinished = true;
        }

        /// <summary>
        /// Return if an exception has ocured
        /// </summary>
        /// <returns>Interrupt</returns>
        public bool isInterrupt()
        {
            return bInterrupt;
        }

        /// <summary>
        /// Set the internal flag for interruption data insert to the queue
        /// </summary>
        /// <param name="text">Text of Exception</param>
        public void setInterrupt(String text, object obj)
        {
            var o = obj;
            // The flag is set before reset(), so a consumer sees the interrupt while the queued
            // tables are being discarded.
            bInterrupt = true;
            message = text;
            reset();
        }

        public void clearInterrupt()
        {
            bInterrupt = false;
        }

        public string getMessage()
        {
            return message;
        }

        public void clear()
        {
            queue.Clear();
        }

        /// <summary>
        /// Set total count of reading rows
        /// </summary>
        /// <param name="value">Counts</param>
        public void setCount(long value)
        {
            count = value;
        }

        /// <summary>
        /// Get total count of reading rows
        /// </summary>
        /// <returns>total counts</returns>
        public long getCount()
        {
            return count;
        }

        /// <summary>
        /// Set errors till this time.
        /// </summary>
        /// <param name="value">number of errors</param>
        public void setErrors(long value)
        {
            errors = value;
        }

        /// <summary>
        /// Get count of errors
        /// </summary>
        /// <returns></returns>
        public long getErrors()
        {
            return errors;
        }

        /// <summary>
        /// Add DataTable to queue tail
        /// </summary>
        /// <param name="table"></param>
        public void add(DataTable table)
        {
            queue.Enqueue(table);
        }

        /// <summary>
        /// Get DataTable from queue head
        /// </summary>
        /// <returns></returns>
        public DataTable get()
        {
            // Dequeue() throws InvalidOperationException on an empty queue, so callers check
            // hasData() first.
            DataTable dataTable = (DataTable)queue.Dequeue();
            return dataTable;
        }

        /// <summary>
        /// Check if queueu has data to write
        /// </summary>
        /// <returns></returns>
        public bool hasData()
        {
            return queue.Count > 0 ? true : false;
        }
    }
}
