/*
 * Stores result DataTables either as files or in a database, chosen by the store type in the
 * profile. run() stores the single table given to the constructor and then writes a closing
 * record. queueWriter() polls the shared ObjectResult singleton, stores each table a producer
 * enqueues, and stops on cancel, on error, or once the producer has set the queue finished and the
 * queue is drained. It then writes a footer with the producer's counts. If writing fails or is
 * cancelled, deleteResult removes the partial output. Per-table progress goes to attached
 * observers through EPRSender.
 */
#region namespaces
using System;
using System.Collections.Generic;
using System.IO;
#endregion

namespace EPRLibrary
{
     public class ObjectWriter
	{
         /// <summary>
         /// This is the process-wide singleton, so every writer and producer shares one queue and
         /// one set of counters and flags.
         /// </summary>
         private ObjectResult queue = ObjectResult.getInstance();
         private EPRSender    sender = new EPRSender();
         /// <summary>
         /// setObserver sets this flag and removeObserver clears it, even if other observers are
         /// still attached. While it is false, queueWriter sends no progress messages.
         /// </summary>
         private bool         bIsAttached = false;
         private ClsXmlConfig profile = new ClsXmlConfig();
         private ReportType   type = ReportType.UNDEFINED;
         /// <summary>
         /// In run mode this is the constructor's table, and run() reads its row count
         /// unconditionally, so run() needs the constructor that takes a table. In queue mode it
         /// holds the table currently being stored.
         /// </summary>
         private System.Data.DataTable table = null;
         private string       resultPath = string.Empty;
         private string       resultName = string.Empty;
         private string       lastError = null;
         /// <summary>
         /// The volatile flags can be set by cancel() and finish() from another thread while
         /// queueWriter is polling, and volatile makes each new value visible to that loop.
         /// </summary>
         private volatile bool runResult = false;
         private volatile bool bIsStoraged = false;
         private volatile bool bException = false;
         private volatile bool bFinish = false;
         private volatile bool bCancel = false;

         #region Constructor

         public ObjectWriter(ClsXmlConfig config)
         {
             profile = config;
         }

         public ObjectWriter(ReportType type, ClsXmlConfig config, string path, string name)
         {
             this.type = type;
             profile = config;
             resultPath = path;
             resultName = name;
         }

         public ObjectWriter(ReportType type, ClsXmlConfig config, System.Data.DataTable table, string path, string name)
         {
             this.type = type;
             profile = config;
             this.table = table;
             resultPath = path;
             resultName = name;
         }

         #endregion

         /// <summary>En/-queues an observer</summary>
         /// <param name="observer">the observer to add/delete to/from the queue</param>
         public void setObserver(EPRObserver observer)
         {
             if (observer != null)
             {
                 sender.attach(observer);
                 bIsAttached = true;
             }
         }

         public void removeObserver(EPRObserver observer)
         {
             if (observer != null)
             {
                 sender.detach(observer);
                 bIsAttached = false;
             }
         }

        public EPRSender getSender()
        {
            return sender;
        }

         /// <summary>
         /// Set internal flag for interrupting writeQueue()
         /// </summary>
         public void cancel()
         {
             bCancel = true;
         }

         /// <summary>
         /// Set internal flag for stopping writeQueue()
         /// </summary>
         public void finish()
         {
             bFinish = true;
         }

         /// <summary>
         /// Prepare data for adding data to a file or database.<para/>
         /// This method stops if an exception detected.
         /// Before stops, data rows which have added will delete.
         /// </summary>
         public void run()
         {
             bCancel = false;
             runResult = false;
             lastError = null;
             string message = null;
             bool stored = false;
             try
             {
                 // store data
                 store(out message);
                 // Saves the store outcome here, because the finally block overwrites runResult
                 // with the closing-record result.
                 stored = runResult;
             }
             catch (Exception ex)
             {
                 lastError = ex.Message;
                 bException = true;
             }
             finally 
             {
                 switch (XMLHandler.getStoreType(profile))
                 {
                     case StoreType.DATABASE:
                         string[] arrName = resultPath.Split(new char[] { '\\' });
                         // For DELTA reports the last path segment becomes the report name:
                         // "D:\out\run7" gives "run7". Other types pass null.
                         string name = type == ReportType.DELTA ?  arrName[arrName.Length - 1] : null;
                         DataReport data = new DataReport(0, resultName, table.Rows.Count, 0);
                         runResult = DBExec.updateReport(profile, type, data, name, out message);
                         break;

                     case StoreType.FILE:
                         string path = resultPath + "\\" + resultName;
                         runResult = FSExec.writeEndData(profile.profileName, path, table.Rows.Count, 0);
                         break;
                 }
                 runResult = runResult && stored;
                 // runResult now holds both the store and the closing-record result. The
                 // partial output is removed if either failed or cancel() was called
                 // meanwhile.
                 if (!runResult || bCancel)
                 {
                     deleteResult();
                 }
             }
         }

         /// <summary>
         /// Getting a dataset from queue and store the data to a database/file.<para/>
         /// This method runs in a thread.  
         /// </summary>
         public void queueWriter()
         {
             // bFinish is not reset here, so once a run has finished, a later call on the same
             // instance leaves the loop at once.
             bCancel = false;
             runResult = false;
             lastError = "";
             string message = null;
             try
             {
                 // Clears an interrupt left by an earlier run; otherwise the check after the first
                 // store would throw immediately.
                 queue.clearInterrupt();
                 while (!bCancel && !bFinish)
                 {
                     if (queue.hasData())
                     {
                         try
                         {
                             // Get the table from Queue and store it in a database or as file
                             table = queue.get();
                             // The row count is taken before the finally block clears the table,
                             // and it feeds the progress message.
                             long rows = table.Rows.Count;
                             store(out message);
                             // This is set before the result checks, so hasStartedStorage reports
                             // true even when the first store failed.
                             bIsStoraged = true;
                             // A table counts as failed if the store returned false, if it
                             // returned a message even with success, or if another party
                             // interrupted the shared queue.
                             if (!runResult) throw new Exception("Error during storage data. " + (message != null ? message : ""));
                             if (message != null) throw new Exception(message);
                             if (queue.isInterrupt()) throw new Exception("Exception detected!");
                             if (bIsAttached)
                             {
                                 ObserverMessage om = new ObserverMessage(rows, rows, 0, "");
                                 sender.sendMessage(om);
                             }
                         }
                         catch (Exception ex)
                         {
                             lastError += "\r\n" + ex.Message;
                             bCancel = true;
                             bException = true;
                             // setInterrupt also resets the shared queue, which discards pending
                             // tables, zeroes the count and clears the finished flag, so producers
                             // see isInterrupt and the footer below is skipped.
                             queue.setInterrupt(ex.Message, this);
                         }
                         finally
                         {
                             // Each table's rows are released after its cycle, whether the store
                             // succeeded or failed.
                             if (table != null) table.Clear();
                         }
                     }
                     else
                     {
                         // If all data are stored then leave
                         if (queue.isFinished())
                             bFinish = true;
                     }
                     // The pause also follows every stored table, so at most 20 tables per second
                     // are taken from the queue (1000 / 50 ms), plus the time spent storing.
                     System.Threading.Thread.Sleep(50);
                 }
             }
             catch (Exception ex)
             {
                 lastError += ex.Message;
                 bException = true;
             }
             finally
             {
                 // Writes the footer line
                 if (queue.isFinished())
                 {
                     // The footer is written only when the producer marked the queue finished;
                     // after an error the reset in setInterrupt cleared that flag, so no footer is
                     // written. The totals come from what the producer set through setCount and
                     // setErrors.
                     switch (XMLHandler.getStoreType(profile))
                     {
                         case StoreType.FILE:
                             string fileName = resultPath + "\\" + resultName;
                             runResult = FSExec.writeEndData(profile.profileName, fileName, queue.getCount(), queue.getErrors());
                             break;

                         case StoreType.DATABASE:
                             DataReport data = new DataReport(0, resultName, queue.getCount(), queue.getErrors());
                             runResult = DBExec.updateReport(profile, type, data, null, out message);
                             break;
                     }
                 }
                 // Resets the count, the finished flag and any remaining tables so the singleton
                 // can serve the next run. The error count and the interrupt flag are kept.
                 queue.reset();
                 // A loop that ended through bFinish keeps its output even if the footer write
                 // failed. Output is deleted only after an error or an external cancel(), when
                 // bFinish is still false.
                 if (!bFinish && (!runResult || bCancel))
                 {
                     deleteResult();
                 }
             }
         }

         /// <summary>
         /// Writes data queue to a file or to a database table
         /// </summary>
         /// <param name="message"></param>
         private void store(out string message)
         {
             // A store type other than DATABASE or FILE leaves runResult as it was. In queueWriter
             // that value is false, so the first table raises an error.
             if (profile == null) throw new Exception("No configuration file found!");
             message = null;

             switch (XMLHandler.getStoreType(profile))
             {
                 case StoreType.DATABASE:
                     string[] arrName = resultPath.Split(new char[] { '\\' });
                     string name = type == ReportType.DELTA ? arrName[arrName.Length - 1] : null;
                     runResult = DBExec.writeResult(type, profile, resultName, table, name, out message);
                     break;

                 case StoreType.FILE:
                     string fileName = resultPath + "\\" + resultName;
                     runResult = FSExec.writeResult(type, profile.profileName, fileName, table, out message);
                     break;
             }
         }

         /// <summary>
         /// Remove all Reports
         /// </summary>
         /// <returns></returns>
         private bool deleteResult()
         {
             bool bRet = false;
             try
             {
                 switch (XMLHandler.getStoreType(profile))
                 {
                     case StoreType.DATABASE:
                         string[] arrName = resultPath.Split(new char[] { '\\' });
                         string name = type == ReportType.DELTA ? arrName[arrName.Length - 1] : null;
                         DBResult data = DBExec.deleteReport(profile, resultName, type, name, false);
                         // Deletion succeeds when the database call reports no failure.
                         bRet = data.hasFailed() == false ? true : false;
                         break;

                     case StoreType.FILE:
                         string fileName = resultPath + "\\" + resultName;
                         // For file output, path\name is treated as a directory and deleted
                         // recursively. Any exception is swallowed, and the method then returns
                         // false.
                         if (Directory.Exists(fileName)) Directory.Delete(fileName, true);
                         bRet = true;
                         break;
                 }
             }
             catch (Exception)
             {
             }
             return bRet;
         }

         /// <summary>
         /// Checked if an exception has ocoured
         /// </summary>
         /// <returns></returns>
         public bool hasException()
         {
             // Nothing in this class clears this flag, so once set it stays true for the
             // instance's lifetime.
             return bException;
         }

         /// <summary>
         /// Checked if writing has started.
         /// </summary>
         /// <returns></returns>
         public bool hasStartedStorage()
         {
             return bIsStoraged;
         }

         public bool getRunResult()
         {
             return runResult;
         }

         public string getLastError()
         {
             // Returns the text and clears it, so a second call gives null. After queueWriter the
             // text starts with a line break, because each message is appended after "\r\n".
             string rtn = lastError;
             lastError = null;
             return rtn;
         }
    }
}
