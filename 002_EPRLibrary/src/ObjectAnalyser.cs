/*
 * Analyses each object named in a list, merges the result rows into a table and hands them in
 * batches to a shared result queue. run() gives FSMethods a fresh user cache and calls
 * FSMethods.analyzeObject for each name. After each object, attached observers get a progress
 * message through the sender. A batch is converted and queued when the table passes MAX_SIZE rows
 * or the last object is done. cancel() or an interrupt on the queue ends the loop by throwing, and
 * the error is recorded and passed back to the queue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EPRLibrary
{
   public class ObjectAnalyser
   {
      /// <summary>
      /// A batch is flushed once the accumulated table holds more than this many rows, e.g. at
      /// 1001.
      /// </summary>
      private int MAX_SIZE = 1000;
      private DataTable table = null;
      private List<string> objList = null;
      private EPRSender sender = new EPRSender();
      private ObjectResult queue = ObjectResult.getInstance();

      private long errAnalyse = 0;
      private long runCount = 0;

      private bool bIsAttached = false;
      private bool runResult = false;
      private string message = "";
      /// <summary>
      /// Volatile, so that a value set by cancel() on another thread is seen by run(); it is
      /// checked only after each object finishes, not during one.
      /// </summary>
      private volatile bool bCancel = false;
      private volatile bool bException = false;

      public ObjectAnalyser()
      {
      }

      public ObjectAnalyser(List<string> list)
      {
         objList = list;
      }

      public void setList(List<string> list)
      { objList = list; }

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
      { return sender; }

      public void cancel()
      {
         bCancel = true;
      }

      public bool isCancelled()
      {
         return bCancel;
      }
      public void run()
      {
         EPRUserCache uc = new EPRUserCache();
         FSMethods.userCache = uc;
         try
         {
            if (objList == null)
               throw new Exception("Object list to be analyzed is null!");
            queue.reset();
            queue.clearInterrupt();
            
            table = DataHandler.createTableColumns("result");
            long rows = 0;
            int fileCount = 0;
            // Running row total at the last flush, passed to DataHandler.convert with each batch;
            // e.g. after a flush at 1200 rows, the next batch gets 1200.
            long lastRows = 0;
            long errorCount = 0;
            foreach (string objName in objList)
            {
               fileCount++;
               DataTable tmp = FSMethods.analyzeObject(objName, out errorCount);
               errAnalyse += errorCount;
               rows += tmp.Rows.Count;
               table = DataHandler.addRows(table, tmp.Rows);
               if (bIsAttached)
               {
                  long userCount = (uc!=null)? (long)uc.count():0;
                  ObserverMessage msg = new ObserverMessage(fileCount, tmp.Rows.Count, userCount, "");
                  sender.sendMessage(msg);
               }
               if (bCancel)
                  throw new Exception("ObjectAnalyzer has been cancelled!");
               // The second test flushes the final partial batch on the last object, so rows are
               // not left behind after a normal finish.
               if (table.Rows.Count > MAX_SIZE || fileCount >= objList.Count)
               {
                  table = DataHandler.convert(table, lastRows);
                  queue.add(table);
                  table = DataHandler.createTableColumns("result");
                  lastRows = rows;
               }
               if (queue.isInterrupt())
                  throw new Exception(queue.getMessage());
            }
            queue.setFinished();
            queue.setCount(rows);
            queue.setErrors(errAnalyse); 
            runResult = true;
            runCount = rows;
         }
         catch (Exception e)
         {
            bException = true;
            message = e.Message;
            // Reporting the failure on the shared queue lets its consumer see it; sender.clear()
            // below runs on both success and failure.
            queue.setInterrupt(e.Message, this);
            ErrorLog.Exceptions(e.Message + "traced at run()");
         }
         finally
         {
            sender.clear();
         }
      }

      public DataTable getTable()
      { return table; }

      public bool getRunResult()
      {
         return runResult;
      }

      public long getResultCount()
      {
         return runCount;
      }

      public bool isException()
      { return bException; }
      
      public string getMessage()
      { return message; }
      
      public long getAnalyseError()
      { return errAnalyse; }
   }
}
