using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using ServiceHelper;
using ServiceInstallerUtil;
using Xunit;

namespace EPR.Tests
{
    public class InstallerTests
    {
        /// <summary>
        /// Install and Commit with the installer's parameter, then the uninstall step as Mono's installutil /u runs it
        /// (OnBeforeUninstall; Mono's Installer.Uninstall does not raise it), on the service beside the test
        /// assembly, with ServiceControl's list in a temporary folder. Mono's InstallContext lower-cases the values of
        /// the parameters it parses, so the parameter is set in Parameters, which keeps its case.
        /// </summary>
        [Fact]
        public void CommitInstallsAndStartsTheServiceAndUninstallRemovesIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "epr-services-test-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("EPR_SERVICES_DIR", folder);
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            try
            {
                EprServiceInstaller installer = new EprServiceInstaller();
                installer.Context = new InstallContext();
                installer.Context.Parameters["EPR_TargetDir"] = bin;
                Hashtable state = new Hashtable();

                installer.Install(state);
                installer.Commit(state);
                Assert.True(ServiceInstaller.ServiceIsInstalled(EprServiceInstaller.ServiceName));
                Assert.Equal(ServiceState.Running, ServiceInstaller.GetServiceStatus(EprServiceInstaller.ServiceName));
                string cmdline = "/proc/" + File.ReadAllText(Directory.GetFiles(folder, "*.lock")[0]).Trim() + "/cmdline";

                typeof(Installer).GetMethod("OnBeforeUninstall", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
                Assert.False(ServiceInstaller.ServiceIsInstalled(EprServiceInstaller.ServiceName));
                Assert.True(!File.Exists(cmdline) || File.ReadAllText(cmdline).Length == 0);
            }
            finally
            {
                ServiceInstaller.StopService(EprServiceInstaller.ServiceName);
                Environment.SetEnvironmentVariable("EPR_SERVICES_DIR", null);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
