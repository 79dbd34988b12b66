/*
 * Registers and starts a Windows service when setup commits, and stops and removes it before
 * uninstall. Install saves the EPR_TargetDir setup parameter under "TargetDir", and Commit reads
 * that value back to build the service executable path. Helpers also build desktop and Start menu
 * shortcuts to the application and find running copies of its executable by full path.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.ComponentModel;
using System.IO;
using ServiceHelper;

using WshShell = IWshRuntimeLibrary.WshShellClass;

namespace ServiceInstallerUtil
{
    [RunInstallerAttribute(true)]
    public class EprServiceInstaller : Installer
    {
        #region fields
        #region constants

        public static string ServiceName = "EprScheduleService";
        public static string ServiceDisplayName = "EprScheduleService";
        /// <summary>
        /// Unlike the App constants below, this has no leading separator, so Commit needs the saved
        /// TargetDir to end with one: "C:\App\" gives "C:\App\EprScheduleService.exe".
        /// </summary>
        public static string ServiceFileName = "EprScheduleService.exe";

        public static string AppDescription = "Launch Enterprise Permission Reporter";
        /// <summary>
        /// These begin with a backslash because they are appended directly to directory paths that
        /// have no trailing separator.
        /// </summary>
        public static string AppExecutable = "\\EPR.exe";
        public static string AppIcon = "\\epr.ico";
        public static string AppLink = "\\EPR 3.0.lnk";
        public static string AppProgramDir = "\\EPR 3.0";
        #endregion constants

        private IContainer components = null;
        #endregion fields

        public EprServiceInstaller()
        {
            InitializeComponent();
        }

        #region methods
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #region Installer Implementation
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);


            // Commit depends on Install having stored "TargetDir" earlier. When the executable is
            // missing, Commit does nothing more and setup still completes.
            if (File.Exists(savedState["TargetDir"].ToString() + ServiceFileName))
            {
                StartEprService(ServiceName, ServiceDisplayName, savedState["TargetDir"].ToString() + ServiceFileName);
            }

        }

        private void StartEprService(string serviceName, string serviceDisplayName, string serviceSourcePath)
        {
            ServiceInstaller.InstallAndStart(serviceName, serviceDisplayName,
                                             serviceSourcePath);
            // InstallAndStart can leave the service stopped, so its status is checked again and a
            // second start is attempted only if it reports NotRunning.
            if (ServiceInstaller.ServiceIsInstalled(serviceName) && ServiceInstaller.GetServiceStatus(serviceName) == ServiceState.NotRunning)
                ServiceInstaller.StartService(serviceName);
        }

        private WshShell WshShell;
        private void CreateEPRShortCuts(string targetAppDir)
        {
            // Any exception is swallowed so a shortcut failure cannot fail setup. A failure after
            // the desktop shortcut is saved leaves that shortcut without its Start menu twin.
            try
            {
                WshShell = new WshShell();
                //Create a Desktop ShortCut
                IWshRuntimeLibrary.IWshShortcut Shortcut =
                    (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + AppLink);
                Shortcut.TargetPath = targetAppDir + AppExecutable;
                Shortcut.Description = AppDescription;
                Shortcut.IconLocation = targetAppDir + AppIcon;
                Shortcut.Save();
                //Create a start menu ShortCut
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + AppProgramDir))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + AppProgramDir);
                }
                Shortcut =
                    (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.Programs) + AppProgramDir + AppLink);
                Shortcut.TargetPath = targetAppDir + AppExecutable;
                Shortcut.Description = AppDescription;
                Shortcut.IconLocation = targetAppDir + AppIcon;
                Shortcut.Save();
            }
            catch (Exception)
            {

            }
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            // Stores the target directory so Commit can read it back. IDictionary.Add throws if
            // "TargetDir" is already present.
            stateSaver.Add("TargetDir", Context.Parameters["EPR_TargetDir"].ToString());
        }

        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);

            // The service is stopped before it is removed, and both steps are skipped when it is
            // not registered.
            if (ServiceInstaller.ServiceIsInstalled(ServiceName))
            {
                ServiceInstaller.StopService(ServiceName);
                ServiceInstaller.Uninstall(ServiceName);
            }
        }
        private static void HaltCurrentEPRInstance(string AppInstalledPath)
        {
            System.Diagnostics.Process[] ListOfProcesses = System.Diagnostics.Process.GetProcesses();
            string ApplicationToBeClosed = AppInstalledPath + AppExecutable;
            System.Collections.Generic.List<System.Diagnostics.Process> DoomedProcesses = new System.Collections.Generic.List<System.Diagnostics.Process>();
            foreach (System.Diagnostics.Process Proc in ListOfProcesses)
            {
                try
                {
                    // Matches only on an exact, case-sensitive comparison of the main module's
                    // full path with the installed executable path.
                    if (Proc.MainModule != null && Proc.MainModule.FileName == ApplicationToBeClosed)
                        DoomedProcesses.Add(Proc);
                }
                catch (Win32Exception)//Failed to access module
                {
                    // Reading MainModule throws for processes this installer may not inspect;
                    // those are disposed and skipped.
                    Proc.Dispose();
                }
            }
            if (DoomedProcesses.Count > 0)
            {
            }
        }
        #endregion Installer Implementation
        #endregion methods
    }

}
