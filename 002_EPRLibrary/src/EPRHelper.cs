using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using System.IO;
using System.DirectoryServices;
using System.Collections.ObjectModel;

namespace EPRLibrary
{
	/// <summary>
	/// Additional helper functions
	/// </summary>
	public static class EPRHelper
	{
		public static String VALID_FILE_CHARS = "abcdefghijklmnopqrstuvwxyz"
			+ "_" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ"
			+ "-" + "0123456789";

		/// <summary>
		/// Fills the profilelist from a profile path
		/// </summary>
		/// <param name="profilePath"></param>
		public static List<ClsXmlConfig> getProfileList(String profilePath)
		{
			List<ClsXmlConfig> configList = new List<ClsXmlConfig>();
			try
			{
				if (!String.IsNullOrEmpty(profilePath))
				{
					ReadOnlyCollection<FileInfo> files = FindFiles(profilePath, "*.xml", true);
					foreach (FileInfo fi in files)
					{
						string f = fi.FullName;
						if (!String.IsNullOrEmpty(f) && fi.Exists)
							configList.Add(XMLHandler.loadProfileXML(f));
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message.ToString());
			}
			return configList;
		}

		/// <summary>
		/// Determine either report file result folder if File or number of records in DB
		/// </summary>
		/// <param name="config"></param>
		/// <param name="deltaName"></param>
		/// <param name="exMessage"></param>
		/// <returns></returns>
		public static long getAmountReports(ClsXmlConfig config, ReportType type, string deltaName, out string exMessage)
		{
			long ret = 0;
			exMessage = null;
			string strExMessage = null;
			try
			{
				// For file storage the count is the number of report folders under the result
				// path; failures return 0.
				if (config.storeSystem.configType.Equals("File"))
				{
					DirectoryInfo dir = new DirectoryInfo(config.resultPath);
					ret = dir.GetDirectories().Length;
				}
				else if (config.storeSystem.configType.Equals("Database"))
				{
					DataTable dt = new DataTable();
					ret = DBExec.getAmountReports(config, type, deltaName, out strExMessage);
				}
			}
			catch (Exception)
			{ }
			finally
			{
				exMessage = strExMessage;
			}
			return ret;
		}

		/// <summary>
		/// Check valid chars in string
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static bool isFilenameValid(String text)
		{
			Boolean bValid = true;
			try
			{
				for (int i = 0; i < text.Length; i++)
				{
					// An empty string is valid; a null string throws inside the try, which is
					// caught, and counts as valid.
					if (!VALID_FILE_CHARS.Contains(text[i].ToString()))
					{
						bValid = false;
						break;
					}
				}
			}
			catch (Exception)
			{}
			return bValid;
		}
		
		/// <summary>
		/// Return the text passed in any art and umlaut capital or small and replace it with some letters
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static String replaceUmlaut(String text)
		{
			try
			{
				// Umlauts are replaced before filtering, so they become two letters rather than
				// being removed.
				text = text.Replace("ä", "ae");
				text = text.Replace("ö", "oe");
				text = text.Replace("ü", "ue");
				text = text.Replace("Ä", "Ae");
				text = text.Replace("Ö", "Oe");
				text = text.Replace("Ü", "Ue");
				text = text.Replace("ß", "ss");

				string strAllowed = " abcdefghijklmnopqrstuvwxyz0123456789_ABCDEFGHIJKLMNOPQRSTUVWXYZ";
				for (int i = 0; i < text.Length; i++)
				{
					if (!strAllowed.Contains(text[i].ToString()))
					{
						// Every copy of the character is removed at once, and the index steps back
						// so the character now at this position is checked.
						text = text.Replace(text[i].ToString(), "");
						i--;
					}
				}
				return text;
			}
			catch (Exception)
			{ }
			// Null comes back only when text is null.
			return null;
		}
		
		/// <summary>
		/// Find recursively files in directory with filter
		/// </summary>
		/// <param name="startDirectory"></param>
		/// <param name="filePattern">use * as wildcard</param>
		/// <param name="recursive"></param>
		/// <returns></returns>
		public static ReadOnlyCollection<FileInfo> FindFiles(String startDirectory, String filePattern, Boolean recursive)
		{
			List<FileInfo> fileList = new List<FileInfo>();
			FindFiles(new System.IO.DirectoryInfo(startDirectory), filePattern, recursive, fileList);
			return new ReadOnlyCollection<FileInfo>(fileList);
		}

		/// <summary>
		/// recursion counterpart
		/// </summary>
		/// <param name="directory"></param>
		/// <param name="filePattern"></param>
		/// <param name="recursive"></param>
		/// <param name="fileList"></param>
		public static void FindFiles(DirectoryInfo directory, String filePattern, Boolean recursive, List<FileInfo> fileList)
		{
			try
			{
				if (filePattern != null && filePattern.Length > 0)
				{
					String[] patterns = filePattern.Split(';');
					foreach (String localPattern in patterns)
					{
						// Several patterns may be given separated by ';', and a file matching two
						// patterns is added twice.
						FileInfo[] files = directory.GetFiles(localPattern);
						foreach (FileInfo localFile in files)
						{
							fileList.Add(localFile);
						}
					}
				}
				else
				{
					System.IO.FileInfo[] files = directory.GetFiles();
					foreach (System.IO.FileInfo localFile in files)
					{
						fileList.Add(localFile);
					}
				}

				if (recursive)
				{
					DirectoryInfo[] subDirectories = directory.GetDirectories();
					foreach (DirectoryInfo localSubDirectory in subDirectories)
					{
						FindFiles(localSubDirectory, filePattern, recursive, fileList);
					}
				}
			}
			catch (Exception)
			{ }

		}

		/// <summary>
		/// Generates the name of the task as format: yyyy-mm-dd_hhmmss-mss_S or M_DB or M_FS
		/// </summary>
		/// <param name="execFlag"></param>
		/// <returns></returns>
		public static string generateReportName(int execFlag, StoreType type)
		{
			StringBuilder sb = new StringBuilder();
			// yyyy-mm-dd_HHmmss-mss_#_DB or FS
			DateTime today = DateTime.Now;
			sb.Append(today.Year.ToString());
			sb.Append("-");
			sb.Append((today.Month < 10) ? "0" + today.Month.ToString() : today.Month.ToString());
			sb.Append("-");
			sb.Append((today.Day < 10) ? "0" + today.Day.ToString() : today.Day.ToString());
			sb.Append("_");
			sb.Append((today.Hour < 10) ? "0" + today.Hour.ToString() : today.Hour.ToString());
			sb.Append((today.Minute < 10) ? "0" + today.Minute.ToString() : today.Minute.ToString());
			sb.Append((today.Second < 10) ? "0" + today.Second.ToString() : today.Second.ToString());
			sb.Append("-");
			String strMs = today.Millisecond.ToString();
			int dateMs = today.Millisecond;
			// Milliseconds are padded to three digits, e.g. 7 gives "007", so names sort in time
			// order.
			if (dateMs < 100)
				strMs = "0" + strMs;
			if (dateMs < 10)
				strMs = "0" + strMs;
			sb.Append(strMs);
			sb.Append("_");
			// Flags other than 1 and 2 leave a blank in the name.
			String strExec = " ";
			switch (execFlag)
			{
				case 1:
					strExec = EPRConst.EXEC_SIGN_MAN;
					break;
				case 2:
					strExec = EPRConst.EXEC_SIGN_SCH;
					break;
			}
			sb.Append(strExec);
			sb.Append("_");
			switch (type)
			{
				case StoreType.DATABASE:
					sb.Append("DB");
					break;
				case StoreType.FILE:
					sb.Append("FS");
					break;
			}
			return sb.ToString();
		}

		/// <summary>
		/// Creates a datetime object out of a name with the format: yyyy-mm-dd_hhmmss-mss_S or M_DB or M_FS
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static DateTime generateDatetimeFromReportName(string name)
		{
			DateTime retDT = new DateTime();
			try
			{
				string[] parts1 = name.Split('_');
				string[] dateparts = parts1[0].Split('-');
				// The name must hold "yyyy-mm-dd_HHmmss-mss"; a name that does not parse returns
				// DateTime.MinValue.
				string[] timeparts = parts1[1].Split('-');
				retDT = new DateTime(
					Int32.Parse(dateparts[0]),
					Int32.Parse(dateparts[1]),
					Int32.Parse(dateparts[2]),
					Int32.Parse(timeparts[0].Substring(0, 2)),
					Int32.Parse(timeparts[0].Substring(2, 2)),
					Int32.Parse(timeparts[0].Substring(4, 2)),
					Int32.Parse(timeparts[1])
					);
			}
			catch (Exception)
			{
			}
			return retDT;
		}

		/// <summary>
		/// Generates a name of the task as format: yyyy-mm-dd_hhmmss-mss_S or M_DB or M_FS minus distance
		/// </summary>
		/// <param name="name"></param>
		/// <param name="age"></param>
		/// <returns></returns>
		public static string generateNameByDistance(string name, int age)
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				// The result is the last moment of the day that lies age days before the report,
				// so comparing names finds reports at least that old.
				DateTime baseDT = generateDatetimeFromReportName(name).AddDays(-age);
				// yyyy-mm-dd_235959-999_#_##
				sb.Append(baseDT.Year.ToString());
				sb.Append("-");
				sb.Append((baseDT.Month < 10) ? "0" + baseDT.Month.ToString() : baseDT.Month.ToString());
				sb.Append("-");
				sb.Append((baseDT.Day < 10) ? "0" + baseDT.Day.ToString() : baseDT.Day.ToString());
				sb.Append("_");
				sb.Append("23");
				sb.Append("59");
				sb.Append("59");
				sb.Append("-");
				string strMs = baseDT.Millisecond.ToString();
				int dateMs = baseDT.Millisecond;
				if (dateMs < 100)
					strMs = "0" + strMs;
				if (dateMs < 10)
					strMs = "0" + strMs;
				sb.Append("999");
				// Placeholders stand where the run and store signs go; '#' sorts before letters,
				// so this name sorts before real names with the same time.
				sb.Append("_#_##");
			}
			catch (Exception)
			{ }
			return sb.ToString();
		}

		/// <summary>
		/// Test SID of name for wellknown group or users
		/// </summary>
		/// <param name="fsAccessRule"></param>
		/// <returns></returns>
		public static bool isWellKnownID(FileSystemAccessRule fsAccessRule)
		{
			Boolean bWellknown = false;
			try
			{
				String sidString = fsAccessRule.IdentityReference.Translate(typeof(System.Security.Principal.SecurityIdentifier)).ToString();
				System.Security.Principal.SecurityIdentifier sid = new SecurityIdentifier(sidString);
				// The SID is tested against every well-known type; the first match is enough.
				foreach (WellKnownSidType sidType in Enum.GetValues(typeof(WellKnownSidType)))
				{
					if (sid.IsWellKnown(sidType))
					{
						bWellknown = true;
						break;
					}
				}
			}
			catch (Exception ee)
			{
				ErrorLog.Exceptions(ee.Message + "traced at IsWellKnownID()");
			}
			return bWellknown;
		}

		/// <summary>
		/// Delete directories and subdirectories
		/// </summary>
		/// <param name="path"></param>
		public static void deleteDirectory(string path, Boolean bDeleteOnlySubDirs, out string message)
		{
			message = null;
			try
			{
				// When only subfolders are removed, files directly in the path stay.
				if (bDeleteOnlySubDirs)
				{
					DirectoryInfo dir = new DirectoryInfo(path);
					DirectoryInfo[] dirs = dir.GetDirectories();
					int numofEntries = dirs.Length;
					for (int inc = 0; inc < numofEntries; inc++)
					{
						DirectoryInfo dsub = dirs[inc];
						if (Directory.Exists(dsub.FullName))
							Directory.Delete(dsub.FullName, true);
					}
				}
				else
				{
					Directory.Delete(path, true);
				}
			}
			catch (Exception e)
			{
				message = e.Message;
			}
		}

		/// <summary>
		/// Calculate and returns the elapsed time since start 
		/// </summary>
		/// <returns></returns>
		public static String getElapsedTime(DateTime startTime)
		{
			// Only hours, minutes and seconds are shown, so whole days of elapsed time are
			// dropped.
			TimeSpan ts = DateTime.Now.Subtract(startTime);
			StringBuilder sbText = new StringBuilder();
			sbText.Append(ts.Hours < 10 ? "0" + ts.Hours : "" + ts.Hours);
			sbText.Append(":");
			sbText.Append(ts.Minutes < 10 ? "0" + ts.Minutes : "" + ts.Minutes);
			sbText.Append(":");
			sbText.Append(ts.Seconds < 10 ? "0" + ts.Seconds : "" + ts.Seconds);
			return sbText.ToString();
		}
	}
}
