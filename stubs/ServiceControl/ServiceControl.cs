// Stand-in for the Windows Service Control Manager wrappers the code calls: ServiceHelper.ServiceInstaller
// and ServiceState (005), ServicesManager and LsaUtility (001, global namespace).
// The installed services are kept in the file "services" (one line: name, display name, exe path, account,
// tab-separated) in the folder $EPR_SERVICES_DIR, or $HOME/.config/epr-services when that is not set.
// A service runs as "mono-service -l:<folder>/<name>.lock -d:<exe folder> <exe>" with MONO_IOMAP=all;
// it is running while the pid in its lock file is alive; stop sends that pid SIGTERM (mono-service calls OnStop).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ServiceHelper
{
    public enum ServiceState { NotFound, NotRunning, Running }

    public static class ServiceInstaller
    {
        static string Folder
        {
            get { return Environment.GetEnvironmentVariable("EPR_SERVICES_DIR") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".config/epr-services"); }
        }
        static string ListFile { get { return Path.Combine(Folder, "services"); } }
        static string LockFile(string name) { return Path.Combine(Folder, name.ToLowerInvariant() + ".lock"); }

        /// <summary>Fields of the installed service, or null. Names compare without case, as in the SCM.</summary>
        static string[] Find(string name)
        {
            if (File.Exists(ListFile))
                foreach (string line in File.ReadAllLines(ListFile))
                    if (line.Split('\t')[0].Equals(name, StringComparison.OrdinalIgnoreCase))
                        return line.Split('\t');
            return null;
        }

        public static void Install(string name, string displayName, string exePath)
        {
            Uninstall(name);
            Directory.CreateDirectory(Folder);
            File.AppendAllText(ListFile, string.Join("\t", name, displayName, Path.GetFullPath(exePath.Replace('\\', '/')), Environment.UserName) + "\n");
        }

        public static void InstallAndStart(string name, string displayName, string exePath)
        {
            Install(name, displayName, exePath);
            StartService(name);
        }

        public static void Uninstall(string name)
        {
            if (!File.Exists(ListFile))
                return;
            List<string> lines = new List<string>(File.ReadAllLines(ListFile));
            lines.RemoveAll(l => l.Split('\t')[0].Equals(name, StringComparison.OrdinalIgnoreCase));
            File.WriteAllLines(ListFile, lines);
        }

        public static bool ServiceIsInstalled(string name)
        {
            return Find(name) != null;
        }

        public static ServiceState GetServiceStatus(string name)
        {
            if (Find(name) == null)
                return ServiceState.NotFound;
            return Pid(name) > 0 ? ServiceState.Running : ServiceState.NotRunning;
        }

        /// <summary>The live pid in the service's lock file, or 0 (a dead or zombie process has no cmdline).</summary>
        static int Pid(string name)
        {
            int pid;
            try
            {
                if (int.TryParse(File.ReadAllText(LockFile(name)).Trim(), out pid) && File.ReadAllText("/proc/" + pid + "/cmdline").Length > 0)
                    return pid;
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return 0;
        }

        /// <summary>Starts the service and waits up to 30 s until it runs, as the SCM waits for StartPending to end.</summary>
        public static void StartService(string name)
        {
            string[] service = Find(name);
            if (service == null || Pid(name) > 0)
                return;
            // mono-service refuses to start while its lock file exists; one left by a killed service is stale.
            File.Delete(LockFile(name));
            ProcessStartInfo psi = new ProcessStartInfo("mono-service",
                "-l:" + LockFile(name) + " -d:" + Path.GetDirectoryName(service[2]) + " " + service[2]);
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process.Start(psi).WaitForExit();
            for (int i = 0; i < 300 && Pid(name) == 0; i++)
                Thread.Sleep(100);
        }

        /// <summary>Sends SIGTERM and waits up to 30 s until the process has ended.</summary>
        public static void StopService(string name)
        {
            int pid = Pid(name);
            if (pid == 0)
                return;
            Process.Start("kill", pid.ToString()).WaitForExit();
            for (int i = 0; i < 300 && Pid(name) > 0; i++)
                Thread.Sleep(100);
        }
    }
}

public class ServicesManager
{
    public enum ServiceState { Stopped, Running }
    public enum ServiceType { ServiceWin32OwnProcess = 16 }
    public enum OnError { Ignore = 0 }
    public enum StartMode { Manual = 3, Disabled = 4 }
    public enum ReturnValue { Success = 0 }

    public static bool IsServiceInstalled(string name)
    {
        return ServiceHelper.ServiceInstaller.ServiceIsInstalled(name);
    }

    public static ServiceState GetServiceState(string name)
    {
        return ServiceHelper.ServiceInstaller.GetServiceStatus(name) == ServiceHelper.ServiceState.Running ? ServiceState.Running : ServiceState.Stopped;
    }

    public static void StartService(string name)
    {
        ServiceHelper.ServiceInstaller.StartService(name);
    }

    public static void StopService(string name)
    {
        ServiceHelper.ServiceInstaller.StopService(name);
    }

    /// <summary>Type, error control and start mode have no meaning under mono-service; the service starts only on request.</summary>
    public static ReturnValue InstallService(string name, string displayName, string exePath, ServiceType type, OnError onError, StartMode mode)
    {
        ServiceHelper.ServiceInstaller.Install(name, displayName, exePath);
        return ReturnValue.Success;
    }
}

public static class LsaUtility
{
    public const string SeServiceLogonRight = "SeServiceLogonRight";

    /// <summary>Returns the Win32 error code; 0, since mono-service runs a service as the user who starts it and no right is needed.</summary>
    public static long SetRight(string account, string privilegeName)
    {
        return 0;
    }
}
