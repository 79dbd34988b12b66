using System;
using System.IO;
using System.Data;
using System.Text;

namespace EPRLibrary
{
	/// <summary>
	/// Class to use file system instead database
	/// </summary>
	public class FSExec
	{
		/// <summary>
		/// Refactoring out of loadResult
		/// </summary>
		/// <param name="table"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		private static DataTable extractAndAddRow(DataTable table, string row)
		{
			// Each line starts with a record number, so the first field is dropped and the
			// remaining fields become the row values, e.g. "7;a;b" gives items {a, b}.
			string[] fields = row.Split(EPRConst.FILE_SEP_CSV);
			// A line without any separator gives one field and an empty items array.
			object[] items = new object[fields.Length - 1];
			Array.Copy(fields, 1, items, 0, items.Length);
			return DataHandler.addRow(table, items);
		}

		/// <summary>
		/// Loading next page of the report file autonomously, be aware of an existing FileStream, be sure to close it if need!
		/// </summary>
		/// <param name="data"></param>
		/// <param name="type"></param>
		/// <param name="report"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static ReportData loadData(ReportData data, ReportType type, string report, out string message)
		{
			long count = 0;
			StreamReader reader = null;
			DataTable table = (type == ReportType.DELTA)
				? DataHandler.createTableColumns(null)
				: DataHandler.createTableColumns("REPORT");
			message = null;

			try
			{
				// check incoming arguments
				if (string.IsNullOrEmpty(report))
					throw new Exception("No valid report file");

				if (!File.Exists(report))
					throw new Exception("The report file does not exists, file: \r\n" + report);

				String line = "";
				reader = new StreamReader(report, Encoding.UTF8);
				// Lines are counted from 1 and records from 0, so the page takes the lines after
				// the start record up to start plus page size, e.g. start 10 and size 10 read
				// lines 11 to 20.
				long startRecord = data.getStartRecord();
				long endRecord = startRecord + data.getPageSize();
				while (!reader.EndOfStream)
				{
					line = reader.ReadLine();
					count++;
					if (count <= startRecord)
						continue;
					// The trailer line written by writeCount starts with ">>>" and holds counts,
					// not a record, so reading stops there.
					if (line.StartsWith(">>>"))
						break;

					table = extractAndAddRow(table, line);
					// The test comes after the add, so the line at endRecord is still included
					// in the page.
					if (count >= endRecord)
						break;
				}
			}
			catch (Exception e)
			{
				// On any failure the caller gets an empty table and the message, never a partial
				// page.
				table.Rows.Clear();
				message = e.Message;
			}
			finally
			{
				// The table is set in finally, so data always carries a table, even an empty one
				// after an error.
				data.setTable(table);
				Console.WriteLine("loadResult-FS, amt: " + table.Rows.Count);
				if (reader != null)
					reader.Close();
			}
			return data;
		}

		// *****************************************************************

		/// <summary>
		/// Loading the report file autonomously, be aware of an existing FileStream, be sure to close it if need!
		/// </summary>
		/// <param name="type"></param>
		/// <param name="report"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static DataTable loadResult(ReportType type, string report, out string message)
		{
			long count = 0;
			StreamReader reader = null;
			DataTable table = (type == ReportType.DELTA)
				? DataHandler.createTableColumns(null)
				: DataHandler.createTableColumns("REPORT");
			message = null;
			try
			{
				// check incoming arguments
				if (string.IsNullOrEmpty(report))
					throw new Exception("No valid report file");
				if (!File.Exists(report))
					throw new Exception("The report file does not exists, file: \r\n" + report);

				String line = "";
				reader = new StreamReader(report, Encoding.UTF8);
				while (!reader.EndOfStream)
				{
					line = reader.ReadLine();
					count++;

					// contains the amount of records to differ from new line processed in file
					if (line.StartsWith(">>>"))
						break;

					// Every line before the trailer becomes a row; an empty line still passes
					// through extractAndAddRow.
					table = extractAndAddRow(table, line);
				}
			}
			catch (Exception e)
			{
				table.Rows.Clear();
				message = e.Message;
			}
			finally
			{
				Console.WriteLine("loadResult-FS, amt: " + table.Rows.Count);
				if (reader != null)
					reader.Close();
			}
			return table;
		}

		// *****************************************************************

		/// <summary>
		/// Prepare the data result to write a cache file for nonDB, the written report is stored in a temporary file and this filepath is loaded back into a table
		/// </summary>
		/// <param name="config"></param>
		/// <param name="delta"></param>
		/// <param name="reportType"></param>
		/// <param name="reportName"></param>
		/// <param name="maxFileSize"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static string csvFromDBData(ClsXmlConfig config, ClsXmlDeltaReport delta, ReportType reportType, string reportName,
			uint maxFileSize, out string message)
		{
			string logNewFilePath = null;
			message = null;
			bool bHeader = false;
			long requiredRecord = 0;
			try
			{
				// GetTempFileName creates an empty file, and writeCSV appends to it, so each page
				// lands after the previous one.
				logNewFilePath = Path.GetTempFileName();
				ReportData data = new ReportData();
				data.setReportName(reportName);
				data.setReportType(reportType);
				data.setProfileName(config.profileName);
				if (delta != null)
					data.setDeltaProfileName(delta.deltaReportName);
				// Pages are fetched and appended until the end record reaches the table size
				// reported by the database.
				do
				{
					data.setRequiredRecord(requiredRecord);
					switch (reportType)
					{
						case ReportType.REPORT:
							data = DBExec.loadData(data, reportType, config, out message, null);
							break;
						case ReportType.DELTA:
							data = DBExec.loadData(data, reportType, config, out message, delta.deltaReportName);
							break;
					}
					if (message != null)
						throw new Exception(message);

					// The header flag is true only on the first pass, so a column header line is
					// written once at the start of the file.
					if (!writeCSV(reportType, logNewFilePath, data.getTable(), maxFileSize, !bHeader, out message) || message != null)
					{
						string text = message != null ? message : "";
						throw new Exception("Error on writing the CSV file. " + text);
					}
					bHeader = true;
					// The next page starts where this one ended; if the end record never grows,
					// the loop does not end.
					requiredRecord = data.getEndRecord();
				} while (requiredRecord < data.getTableSize());
			}
			catch (Exception e)
			{
				message = e.Message;
				try
				{
					if (File.Exists(logNewFilePath))
						File.Delete(logNewFilePath);
				}
				catch (Exception)
				{ }
				// On failure the partial temp file is removed and null is returned with the
				// message set.
				logNewFilePath = null;
			}
			return logNewFilePath;
		}

		// *****************************************************************

		///<summary>
		/// Prepare the copy of the report file, returns the file path with the saved data
		///</summary>
		public static string csvFromFSData(ClsXmlConfig config, ClsXmlDeltaReport delta, ReportType reportType, string reportName,
			uint maxFileSize, out string message)
		{
			string logNewFilePath = null;
			message = null;
			FileStream fs = null;
			try
			{
				string line = makeColumnHeaderLine(reportType);
				line += "\r\n";

				// The message from makeFilePath is overwritten by later steps and is not checked
				// here.
				string pathOrigFile = makeFilePath(config, delta, reportType, reportName, out message);

				logNewFilePath = Path.GetTempFileName();
				fs = File.OpenWrite(logNewFilePath);
				UTF8Encoding encoding = new UTF8Encoding();
				byte[] bytes = encoding.GetBytes(line);
				fs.Write(bytes, 0, bytes.Length);

				// Lines of the source file are copied with the leading record number removed, up
				// to the first separator.
				string[] records = File.ReadAllLines(pathOrigFile, encoding);
				// The last line is the ">>>count:errors" trailer, so it is left out of the copy.
				int j = records.Length - 1;
				// skip last line since it is neither empty nor parseable correctly
				for (int i = 0; i < j; i++)
				{
					string text = records[i];
					int idx = text.IndexOf(EPRConst.FILE_SEP_CSV);
					if (idx >= 0)
						text = text.Substring(idx + 1);
					bytes = encoding.GetBytes(text + "\r\n");
					fs.Write(bytes, 0, bytes.Length);
					fs.Flush();
				}
				fs.Flush();
				fs.Close();
			}
			catch (Exception e)
			{
				message = e.Message;
				try
				{
					if (fs != null)
						fs.Close();
					if (File.Exists(logNewFilePath))
						File.Delete(logNewFilePath);
				}
				catch (Exception)
				{ }
				logNewFilePath = null;
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
			return logNewFilePath;
		}

		/// <summary>
		/// writing the report file
		/// </summary>
		/// <param name="type"></param>
		/// <param name="profileName"></param>
		/// <param name="path"></param>
		/// <param name="table"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static bool writeResult(ReportType type, string profileName, string path, DataTable table, out string message)
		{
			bool bOk = false;
			message = null;
			try
			{
				// create path structure
				if (!Directory.Exists(path))
					Directory.CreateDirectory(path);

				string newFile = path + "\\" + EPRHelper.replaceUmlaut(profileName) + EPRConst.FILE_SUFFIX_CSV;
				// Size 0 and no header: the result is appended to the profile's CSV file without a
				// size check.
				bOk = writeCSV(type, newFile, table, 0, false, out message);
			}
			catch (Exception e)
			{
				message = e.Message;
			}
			return bOk;
		}

		/// <summary>
		/// Called from outside to write the amount of records to the csv file
		/// </summary>
		/// <param name="profileName"></param>
		/// <param name="path"></param>
		/// <param name="count"></param>
		/// <param name="errors"></param>
		/// <returns></returns>
		public static bool writeEndData(string profileName, string path, long count, long errors)
		{
			bool bOk = false;
			try
			{
				// create path structure
				if (!Directory.Exists(path))
					Directory.CreateDirectory(path);

				// The file name must be built the same way as in writeResult so the trailer goes
				// to the same file.
				string newFile = path + "\\" + EPRHelper.replaceUmlaut(profileName) + EPRConst.FILE_SUFFIX_CSV;
				bOk = writeCount(newFile, count, errors);
			}
			catch (Exception)
			{ }
			return bOk;
		}

		/// <summary>
		/// Writing the physical CSV,
		/// ensure there is never two different functions writing to the file at the same time, concurrent access or header at non file beginning cause chaos
		/// </summary>
		/// <param name="bUser"></param>
		/// <param name="filePath"></param>
		/// <param name="type"></param>
		/// <param name="table"></param>
		/// <param name="writer"></param>
		/// <param name="maxFileSize"></param>
		private static void makeCSV(bool bUser, string filePath, ReportType type, DataTable table, TextWriter writer,
			uint maxFileSize)
		{
			StringBuilder sb = new StringBuilder();
			int colNumber = table.Columns.Count;
			foreach (DataRow row in table.Rows)
			{
				for (int iCol = 0; iCol < colNumber; iCol++)
				{
					if (!Convert.IsDBNull(row[iCol]))
					{
						string val = row[iCol].ToString();
						val = val.Replace("\"", "\\\"");
						sb.Append(val);
					}
					if (iCol < colNumber - 1)
						sb.Append(EPRConst.FILE_SEP_CSV);
				}
				sb.Append("\r\n");
				// Each row is written and flushed on its own, so a failure partway leaves the
				// earlier rows in the file.
				writer.Write(sb.ToString());
				writer.Flush();
				sb.Remove(0, sb.Length);
			}
		}

		/// <summary>
		/// Writing CSV file on catched stream, header is written without maxfilesize control, the rest has to be written under MFS control
		/// </summary>
		/// <param name="type"></param>
		/// <param name="pathFile"></param>
		/// <param name="table"></param>
		/// <param name="maxFileSize"></param>
		/// <param name="bHeader"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static bool writeCSV(ReportType type, string pathFile, DataTable table, uint maxFileSize, bool bHeader, out string message)
		{
			StreamWriter swriter = null;
			TextWriter writer = null;
			bool bOk = false;
			message = null;
			try
			{
				// The file is opened for append; nothing here truncates an existing file.
				swriter = new StreamWriter(pathFile, true, Encoding.GetEncoding("UTF-8"));
				writer = TextWriter.Synchronized(swriter);
				// The header is written only on request and is placed wherever the file currently
				// ends, not only at its start.
				if (bHeader)
				{
					String lineColHeader = makeColumnHeaderLine(type);
					writer.WriteLine(lineColHeader);
				}
				makeCSV(bHeader, pathFile, type, table, writer, maxFileSize);
				bOk = true;
			}
			catch (Exception e)
			{
				message = e.Message;
			}
			finally
			{
				try
				{
					if (writer != null)
						writer.Close();
					if (swriter != null)
						swriter.Close();
				}
				catch (Exception e)
				{
					message = e.Message;
				}
			}
			return bOk;
		}

		/// <summary>
		/// Writing count number at the end of the file plus ending return
		/// </summary>
		/// <param name="pathFile"></param>
		/// <param name="count"></param>
		/// <param name="errors"></param>
		/// <returns></returns>
		private static bool writeCount(string pathFile, long count, long errors)
		{
			StreamWriter swriter = null;
			TextWriter writer = null;
			bool bOk = false;
			try
			{
				swriter = new StreamWriter(pathFile, true, Encoding.GetEncoding("UTF-8"));
				writer = TextWriter.Synchronized(swriter);
				// No line break follows, so the trailer stays the last line and anything appended
				// later joins the same line.
				writer.Write(">>>" + count + ":" + errors);
				writer.Flush();
				bOk = true;
			}
			catch (Exception)
			{ }
			finally
			{
				try
				{
					// If the writer was never created this throws, and the empty catch swallows
					// it.
					writer.Close();
					swriter.Close();
				}
				catch (Exception)
				{ }
			}
			return bOk;
		}

		// *****************************************************************

		/// <summary>
		/// Makes file name, dependent on report type name is created accordingly and returned
		/// </summary>
		/// <param name="config"></param>
		/// <param name="delta"></param>
		/// <param name="type"></param>
		/// <param name="reportName"></param>
		/// <param name="message"></param>
		/// <returns></returns>
		public static string makeFilePath(ClsXmlConfig config, ClsXmlDeltaReport delta, ReportType type, string reportName,
			out string message)
		{
			string newFile = null;
			message = null;
			try
			{
				switch (type)
				{
					case ReportType.REPORT:
						newFile = config.resultPath + "\\" + reportName + "\\"
							+ EPRHelper.replaceUmlaut(config.profileName) + EPRConst.FILE_SUFFIX_CSV;
						break;
					case ReportType.DELTA:
						newFile = delta.deltaReportPath + "\\" + reportName + "\\"
							+ EPRHelper.replaceUmlaut(config.profileName) + EPRConst.FILE_SUFFIX_CSV;
						break;
				}
			}
			catch (Exception e)
			{
				message = e.Message;
				newFile = null;
			}
			return newFile;
		}

		/// <summary>
		/// Makes the line string from report's columns to be written to the file as column headers
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private static String makeColumnHeaderLine(ReportType type)
		{
			String lineColHeader = "";
			string[] columns = null;
			StringBuilder sbHeader = new StringBuilder();
			switch (type)
			{
				case ReportType.REPORT:
					columns = DataViews.LV_COLS_MANAGERTECHNICAL;
					// The returned header is this fixed text; the one built from columns in
					// sbHeader is not returned.
					lineColHeader = "Path;Name;Inherited;Membership Path;Allow/Deny;Permission;Group in ACL;Type;Propagation";
					break;
				case ReportType.DELTA:
					columns = DataViews.LV_COLS_MANAGERTECHNICALDELTA;
					lineColHeader = "Path;Name;Inherited;Membership Path;Allow/Deny;Permission;Group in ACL;Type;Propagation;Difference";
					break;
			}
			sbHeader.Append("Num" + EPRConst.FILE_SEP_CSV);
			for (int j = 0; j < columns.Length; j++)
			{
				sbHeader.Append(columns[j]);
				if (j < (columns.Length - 1))
					sbHeader.Append(EPRConst.FILE_SEP_CSV);
			}
			sbHeader.Append(EPRConst.CRLF);
			return lineColHeader;
		}

		/// <summary>
		/// Check the filesize of the report file and prevent scanner from further writing by throwing an exception
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="maxFileSize"></param>
		/// <returns></returns>
		public static bool checkMaxFilesize(string filePath, long maxFileSize)
		{
			bool bOk = false;
			// Limits are in megabytes, e.g. 5 gives 5 * 1024 * 1024 = 5242880 bytes.
			if (maxFileSize > 0) // 0 is unlimited
			{
				if (File.Exists(filePath))
				{
					long maxBytes = maxFileSize * 1024 * 1024;
					FileInfo inf = new FileInfo(filePath);
					Console.WriteLine("Writer: filesize: " + inf.Length + ", max: " + maxBytes);
					// Going over the limit throws instead of returning false; the return value is
					// always true.
					if (inf.Length > maxBytes)
						throw new Exception("Report will not be send because it's size is limited to " + maxFileSize + " MB.");
				}
			}
			bOk = true;
			return bOk;
		}
	}
}
