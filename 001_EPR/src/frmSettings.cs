/*
 * Shows the state of a Windows service named EprScheduleService and lets the user start, stop,
 * install it or change the account it logs on as. A 500 ms timer keeps refreshing three things:
 * the status label, the start/stop button caption, and the current logon account read through
 * WMI's Win32_Service class. When that account is LocalSystem, the timer also shows a warning. The
 * credentials button and the Enter key in the password box both call setServiceAccount with the
 * typed account and password. Closing the form stops the timer.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Management;
using EPRLibrary;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace EPR
{
    public partial class frmSettings : Office2007Form
    {

        /// <summary>
        /// The same name is the key for ServicesManager calls and the Name value in WMI object
        /// paths, so these must stay in step with the installed service.
        /// </summary>
        string servicename = "EprScheduleService";
        string servicedisplayname = "EprScheduleService";
        /// <summary>
        /// Joined to the directory of the executing assembly to form the install path, so the
        /// service executable must sit beside this program.
        /// </summary>
        string servicefilename = "EprScheduleService.exe";

        
        public frmSettings()
        {
            InitializeComponent();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            // The designer already enables the timer, so this only makes sure polling is running
            // once the form is shown.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Runs every 500 ms and re-reads everything on each tick, so labels follow changes made
        /// outside this form.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {            
            // Service Information
            if(ServicesManager.IsServiceInstalled(servicename))
            {
                lblServiceStatus.Text = ServicesManager.GetServiceState(servicename).ToString();
                try
                {
                    // Binds to the service by Name; Get loads its properties, and StartName holds
                    // the logon account. Any WMI failure is swallowed, so the logon and warning
                    // labels keep their previous text.
                    ManagementObject managementObject = new ManagementObject("Win32_Service.Name='" + servicename + "'");
                    managementObject.Get();

                    lblCurrentLogon.Text = "Service is logging on as " + managementObject["StartName"].ToString();

                    // The comparison is lowercased, so both "LocalSystem" and "localsystem"
                    // trigger the warning; any other account clears it.
                    if (managementObject["StartName"].ToString().ToLower().Equals("localsystem"))
                    {
                        lblWarning.Text = "<b>Warning:</b> The configured account may not have sufficient permissions in your network.";
                    }
                    else
                    {
                        lblWarning.Text = "";
                    }
                }
                catch (Exception)
                { }

                // Only the exact state name "Running" gives the Stop caption; Stopped or any
                // pending state shows Start.
                if (ServicesManager.GetServiceState(servicename).ToString().Equals("Running"))
                {
                    btnServiceControlStart.Text = "Stop service";
                }
                else
                {
                    btnServiceControlStart.Text = "Start service";
                }
            }
            else
            {
                // The current logon label is not cleared here, so it keeps whatever it last
                // showed.
                lblServiceStatus.Text = "EPR Schedule service is not installed. Please type in credentials and click 'Change Credentials' to install.";
                lblWarning.Text = "";
            }
        }

        /// <summary>
        /// Reads the state at click time and toggles it. The caption is set at once, and the next
        /// tick replaces it with the real state. Nothing happens when the service is not installed.
        /// </summary>
        private void btnServiceControlStart_Click(object sender, EventArgs e)
        {
            if(ServicesManager.IsServiceInstalled(servicename))
            {
                if(ServicesManager.GetServiceState(servicename).ToString().Equals("Running"))
                {
                    ServicesManager.StopService(servicename);
                    btnServiceControlStart.Text = "Start service";
                }
                else
                {
                    ServicesManager.StartService(servicename);
                    btnServiceControlStart.Text = "Stop service";
                }
            }
        }


        /// <summary>
        /// Grants the account the service logon right, then changes the logon of the installed
        /// service, or installs the service first. Returns true only in the cases set below. An
        /// empty username skips everything, and so does answering No, and both return false.
        /// </summary>
        private bool setServiceAccount(string username, string password)
        {
            bool success = false;

            try
            {
                ServicesManager sm = new ServicesManager();
                string domainuser = username;

                if(!string.IsNullOrEmpty(domainuser))
                {
                    if (MessageBox.Show("Are you sure you want to run the service as " + domainuser + "?", "EPR", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Add SeServiceLogonRight to logon account

                        long winErrorCode;

                        try
                        {
                            if (domainuser != string.Empty)
                            {
                                // A result of 0 means the right was granted. A nonzero Windows
                                // error code is shown, but the account change still goes ahead,
                                // and any exception is swallowed.
                                winErrorCode = LsaUtility.SetRight(domainuser, LsaUtility.SeServiceLogonRight);
                                if (winErrorCode != 0)
                                {
                                    MessageBox.Show("Privilege not added: +winErrorCode " + winErrorCode.ToString() + "\n\nPlease check which user is running the GALsync Service account.", "EPR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch (Exception)
                        { }

                        // If service exist, just try to change logon account, regardless it's installed as current logon or other logon
                        if (ServicesManager.IsServiceInstalled(servicename))
                        {
                            // Stop and try change log on account
                            try
                            {
                                // Service
                                ServiceController service = new ServiceController();
                                // "." targets the local machine.
                                service.MachineName = ".";
                                service.ServiceName = servicename;

                                try
                                {
                                    // WaitForStatus has no timeout, so this blocks until the
                                    // service reports Stopped. If the service is already stopped,
                                    // Stop throws, the exception is swallowed, and the change
                                    // proceeds.
                                    service.Stop();
                                    service.WaitForStatus(ServiceControllerStatus.Stopped);
                                }
                                catch (Exception)
                                { }

                                try
                                {
                                    // Change start account
                                    if (!string.IsNullOrEmpty(domainuser) && !string.IsNullOrEmpty(txtPassword.Text))
                                    {
                                        if (ServicesManager.IsServiceInstalled(servicename))
                                        {
                                            string ObjectPath = string.Format("Win32_Service.Name='{0}'", servicename);

                                            using (ManagementObject service2 = new ManagementObject(new ManagementPath(ObjectPath)))
                                            {
                                                // Win32_Service.Change takes eleven positional
                                                // arguments. Index 6 is StartName and index 7 is
                                                // StartPassword, and the null entries leave the
                                                // other settings unchanged.
                                                object[] wmiParams = new object[11];

                                                //StartName - Account name under which the service should run. The default is LocalSystem.
                                                wmiParams[6] = domainuser;
                                                wmiParams[7] = password;

                                                object changeResult = service2.InvokeMethod("Change", wmiParams);
                                                // Change returns 0 on success; any other code is
                                                // shown to the user as it stands.
                                                if (changeResult != null && Convert.ToUInt32(changeResult) != 0)
                                                {
                                                    MessageBox.Show("Changing the service account failed with code " + changeResult.ToString(), "EPR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }

                                    try
                                    {
                                        ManagementObject mng = new ManagementObject("Win32_Service.Name='" + service.ServiceName + "'");
                                        mng.Get();

                                        // Success requires that WMI's StartName now equal the
                                        // entered account, ignoring case. For example, "CORP\svc"
                                        // matches an entered "corp\svc". When the change was
                                        // skipped, this only holds if the service already ran as
                                        // that account.
                                        if (domainuser.ToLower().Equals(mng["StartName"].ToString().ToLower()))
                                        {
                                            success = true;
                                        }
                                    }
                                    catch (Exception)
                                    { }

                                    // Restarts the service whether or not the change took effect.
                                    // A failure here, such as rejected credentials, is caught
                                    // below and shown.
                                    service.Start();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "EPR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            catch (Exception)
                            { }
                        }
                        else // service is not installed, install first then change log on account
                        {
                            // Install the service
                            if (!ServicesManager.IsServiceInstalled(servicename))
                            {
                                try
                                {
                                    if (!ServicesManager.IsServiceInstalled(servicename))
                                    {
                                        // Installs as an own-process service with errors ignored
                                        // and manual start. With this assembly at C:\App\EPR.exe,
                                        // the path becomes C:\App\EprScheduleService.exe. The
                                        // result is checked by its enum name, compared lowercased
                                        // with "success".
                                        ServicesManager.ReturnValue result = ServicesManager.InstallService(servicename, servicedisplayname, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + servicefilename, ServicesManager.ServiceType.ServiceWin32OwnProcess, ServicesManager.OnError.Ignore, ServicesManager.StartMode.Manual);

                                        if (!result.ToString().ToLower().Equals("success"))
                                        {
                                            MessageBox.Show(result.ToString());
                                        }
                                        else
                                        {
                                            // Set as soon as installation succeeds, before any
                                            // logon change.
                                            success = true;
                                        }                                                    
                                    }                                    
                                }
                                catch (Exception)
                                { }

                                try
                                {
                                    // Control panel dont see new service, need restart service
                                    // Service
                                    ServiceController service = new ServiceController();
                                    service.MachineName = ".";
                                    service.ServiceName = servicename;

                                    // Change start account
                                    if (!string.IsNullOrEmpty(domainuser) && !string.IsNullOrEmpty(password))
                                    {
                                        if (ServicesManager.IsServiceInstalled(servicename))
                                        {
                                            string ObjectPath = string.Format("Win32_Service.Name='{0}'", service.ServiceName);

                                            using (ManagementObject service2 = new ManagementObject(new ManagementPath(ObjectPath)))
                                            {
                                                object[] wmiParams = new object[11];

                                                //StartName - Account name under which the service should run. The default is LocalSystem.
                                                wmiParams[6] = domainuser;
                                                wmiParams[7] = password;

                                                // In this branch the return code of Change is not
                                                // inspected.
                                                service2.InvokeMethod("Change", wmiParams);
                                            }
                                        }
                                    }

                                    // Status is compared by its name; the service is started only
                                    // from Stopped, and in that case success is set even if
                                    // installation or the account change failed above.
                                    if (service.Status.ToString().Equals("Stopped"))
                                    {
                                        service.Start();

                                        success = true;
                                    }
                                }
                                catch (Exception)
                                { }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors that escape the inner handlers, such as from creating
                // ServicesManager or showing the prompt.
                MessageBox.Show(ex.Message.ToString());
            }

            return success;
        }

        private void btnServiceControlCredentials_Click(object sender, EventArgs e)
        {
            // The boolean result is not used here; the messages shown inside setServiceAccount are
            // the only feedback.
            setServiceAccount(txtLogOn.Text, txtPassword.Text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets a caller of ShowDialog read OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the ticks so no WMI queries or label updates run while the form closes.
            timer1.Enabled = false;
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Character 13 is the carriage return sent by Enter. The handler is called with
                // nulls because it ignores its sender and arguments.
                if (e.KeyChar == 13)
                {
                    btnServiceControlCredentials_Click(null, null);
                }
            }
            catch (Exception)
            { }
        }

    }
}
