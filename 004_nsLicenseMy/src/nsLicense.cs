namespace nsLicense.My
{
    [System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    class MyApplication : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        public MyApplication()
        {
        }
    }
}
namespace nsLicense.My
{
    [System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    class MyComputer : Microsoft.VisualBasic.Devices.Computer
    {
        [System.Diagnostics.DebuggerHidden()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer()
        {
        }
    }
}
namespace nsLicense.My
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal sealed class MyProject
    {
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        [System.ComponentModel.Design.HelpKeyword("My.Computer")]
        internal static MyComputer Computer
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        [System.ComponentModel.Design.HelpKeyword("My.Application")]
        internal static MyApplication Application
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_AppObjectProvider.GetInstance;
            }
        }
        private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();
        [System.ComponentModel.Design.HelpKeyword("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.User User
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_UserObjectProvider.GetInstance;
            }
        }
        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();
        [System.ComponentModel.Design.HelpKeyword("My.WebServices")]
        internal static MyWebServices WebServices
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }

        [global::Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class MyWebServices
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            public override bool Equals(object o)
            {
                return base.Equals(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            internal System.Type GetType()
            {
                return typeof(MyWebServices);
            }
            [System.Diagnostics.DebuggerHidden()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
            [System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                if (instance == null)
                    return new T();
                else return instance;
            }
            [System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance)
            {
                instance = default(T);
            }
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            public MyWebServices()
            {
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.InteropServices.ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            internal T GetInstance
            {
                [System.Diagnostics.DebuggerHidden()]
                get
                {
                    if (m_Context.Value == null)
                    {
                        m_Context.Value = new T();
                    }

                    return m_Context.Value;
                }
            }

            [System.Diagnostics.DebuggerHidden()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider()
            {
                m_Context = new Microsoft.VisualBasic.MyServices.Internal.ContextValue<T>();
            }
            private readonly Microsoft.VisualBasic.MyServices.Internal.ContextValue<T> m_Context;
        }
    }
}
namespace nsLicense
{
    // --- -----------------------------------------------------------------------------------------------------
    // --- mdlFunctions.cs - Module to decrypt licensefile 
    // --- 
    // --- copy this module in any project to read the encrypted licensefile ( xml format) 
    // --- 
    // --- -----------------------------------------------------------------------------------------------------
    internal static class mdlFunctions
    {
        public static System.Security.Cryptography.RijndaelManaged GetSessionKey()
        {
            byte[] rijnIV = default, rijnKey = default;
            var xmlKey = new System.Xml.XmlDocument();
            xmlKey.LoadXml("<RijndaelManagedKey format='B64'>" + "<Key>KEY_PLACEHOLDER_BASE64</Key>" + "<IV>IV_PLACEHOLDER_BASE64</IV>" + "</RijndaelManagedKey>");
            var rijknode = xmlKey.SelectSingleNode("/RijndaelManagedKey");
            var attr = rijknode.Attributes["format"];
            {
                var withBlock = rijknode.ChildNodes;
                foreach (System.Xml.XmlNode xmlitem in withBlock)
                {
                    switch (xmlitem.Name ?? "")
                    {
                        case "Key":
                            {
                                rijnKey = System.Convert.FromBase64String(xmlitem.InnerText);
                                break;
                            }

                        case "IV":
                            {
                                rijnIV = System.Convert.FromBase64String(xmlitem.InnerText);
                                break;
                            }
                    }
                }
            }

            var tmpRijndaelManaged = new System.Security.Cryptography.RijndaelManaged();
            tmpRijndaelManaged.Key = rijnKey;
            tmpRijndaelManaged.IV = rijnIV;
            return tmpRijndaelManaged;
        }

        public static void Decrypt(System.Xml.XmlDocument Doc, System.Security.Cryptography.SymmetricAlgorithm Alg)
        {
            if (Doc is null)
                throw new System.ArgumentNullException("Doc");
            if (Alg is null)
                throw new System.ArgumentNullException("Alg");

            // Find the EncryptedData element in the XmlDocument. 
            var encryptedElement = (System.Xml.XmlElement)Doc.GetElementsByTagName("EncryptedData")[0];

            // If the EncryptedData element was not found, throw an exception. 
            if (encryptedElement is null)
                throw new System.Xml.XmlException("The EncryptedData element was not found.");

            // Create an EncryptedData object and populate it. 
            var ed = new System.Security.Cryptography.Xml.EncryptedData();
            ed.LoadXml(encryptedElement);

            // Create a new EncryptedXml object. 
            var exml = new System.Security.Cryptography.Xml.EncryptedXml();
            var Data = exml.DecryptData(ed, Alg);
            exml.ReplaceData(encryptedElement, Data);
        }

        public static string GetProperty(string strXmlConfigFilePath, string strProperty)
        {
            string GetPropertyRet = default;

            try
            {
                var Rkey = GetSessionKey();
                var doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strXmlConfigFilePath);
                Decrypt(doc, Rkey);

                Rkey = null;

                System.Xml.XmlNode xNode = doc.SelectSingleNode("/xmlconfig/" + strProperty);
                GetPropertyRet = xNode.InnerText.ToString();
            }
            catch (System.Exception ex)
            {
                GetPropertyRet = "Error reading Licensefile: " + ex.Message;
            }

            return GetPropertyRet;
        }
    }
}
namespace nsLicense.My.Resources
{
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    var temp = new global::System.Resources.ResourceManager("nsLicense.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
namespace nsLicense.My
{

    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class MySettingsProperty
    {
        [global::System.ComponentModel.Design.HelpKeyword("My.Settings")]
        internal static global::nsLicense.My.MySettings Settings
        {
            get
            {
                return global::nsLicense.My.MySettings.Default;
            }
        }
    }
}

namespace nsLicense.My
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static MySettings defaultInstance = (MySettings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MySettings()
        {
        }

        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}

namespace nsLicense
{
    public class nsLicense
    {
        public string mLicenseFile;

        public nsLicense(string LicenseFile)
        {
            mLicenseFile = LicenseFile;
        }

        public string ProductName
        {
            get
            {
                return mdlFunctions.GetProperty(mLicenseFile, "ProductName");
            }
        }

        public string Versionnnumber
        {
            get
            {
                return mdlFunctions.GetProperty(mLicenseFile, "VersionNumber");
            }
        }

        public int LimitNumber
        {
            get
            {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(mdlFunctions.GetProperty(mLicenseFile, "LimitNumber"));
            }
        }

        public System.DateTime LimitDate
        {
            get
            {
                string mDate = mdlFunctions.GetProperty(mLicenseFile, "LimitDate");
                System.DateTime nDate;
                string[] dArray;
                dArray = mDate.Split('.');
                nDate = new System.DateTime(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(dArray[2]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(dArray[1]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(dArray[0]));
                return nDate;
            }
        }

        public string ContactName
        {
            get
            {
                return mdlFunctions.GetProperty(mLicenseFile, "ContactName");
            }
        }

        public string CompanyName
        {
            get
            {
                return mdlFunctions.GetProperty(mLicenseFile, "CompanyName");
            }
        }

        public string CompanyAddress
        {
            get
            {
                return mdlFunctions.GetProperty(mLicenseFile, "CompanyAddress");
            }
        }

        public string ContactEmail
        {
            get
            {
                return mdlFunctions.GetProperty(mLicenseFile, "ContactEmail");
            }
        }

        public bool IsTrial
        {
            get
            {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(mdlFunctions.GetProperty(mLicenseFile, "IsTrial"));
            }
        }

        public bool IsLimitedNumber
        {
            get
            {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(mdlFunctions.GetProperty(mLicenseFile, "IsLimitedNumber"));
            }
        }

        public bool IsLimitedDate
        {
            get
            {
                return Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(mdlFunctions.GetProperty(mLicenseFile, "IsLimitedDate"));
            }
        }

        public System.DateTime SupportEndDate
        {
            get
            {
                string mDate = mdlFunctions.GetProperty(mLicenseFile, "SupportEndDate");
                System.DateTime nDate;
                string[] dArray;
                dArray = mDate.Split('.');
                nDate = new System.DateTime(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(dArray[2]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(dArray[1]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(dArray[0]));
                return nDate;
            }
        }
        // ---  
        // ---  Function isValid 
        // ---  
        // ---  returns "TRUE" if the license is valid - the info is stored in Message 
        // ---  On any Error the status is "FALSE" - the error message is stored in Message 
        // ---  
        // ---  Parameters: 
        // ---               IN  Product            The Product that should be validated 
        // ---               IN  Published          Date when the Version/Product was published 
        // ---               OUT Message            Any message that was crearted during the process 
        // ---  

        public bool isValid(string Product, System.DateTime Published, ref string Message)
        {
            bool isValidRet = default;
            isValidRet = false;
            try
            {
                if (!ProductName.ToLower().StartsWith("error"))
                {
                    if (!string.IsNullOrEmpty(ProductName) & !string.IsNullOrEmpty(Versionnnumber))
                    {
                        if (string.CompareOrdinal(ProductName, Product) == 0)
                        {
                            int days;
                            System.TimeSpan ts;
                            ts = SupportEndDate - Published;
                            days = ts.Days;
                            if (days >= -92)
                            {
                                if (!IsTrial)
                                {
                                    if (!string.IsNullOrEmpty(CompanyName))
                                        Message = "Company Name:\t" + CompanyName;
                                    if (!string.IsNullOrEmpty(CompanyAddress))
                                    {
                                        Message = Message + System.Environment.NewLine;
                                        Message = Message + "Company Address:\t" + CompanyAddress;
                                    }

                                    if (!string.IsNullOrEmpty(ContactName))
                                    {
                                        Message = Message + System.Environment.NewLine;
                                        Message = Message + "Contact Name:\t" + ContactName;
                                    }

                                    if (!string.IsNullOrEmpty(ContactEmail))
                                    {
                                        Message = Message + System.Environment.NewLine;
                                        Message = Message + "Contact Email:\t" + ContactEmail;
                                    }

                                    if (IsLimitedNumber)
                                    {
                                        Message = Message + System.Environment.NewLine + System.Environment.NewLine;
                                        Message = Message + "Limit:\t\t" + System.Convert.ToString(LimitNumber) + " Objects";
                                    }
                                    else
                                    {
                                        Message = Message + System.Environment.NewLine + System.Environment.NewLine;
                                        Message = Message + "Limit:\t\tUnlimited Objects";
                                    }

                                    if (DaysOfSupportLeft() > 0)
                                    {
                                        Message = Message + System.Environment.NewLine + System.Environment.NewLine;
                                        Message = Message + "There are " + DaysOfSupportLeft() + " days left of your support";
                                    }
                                    else
                                    {
                                        Message = Message + System.Environment.NewLine + System.Environment.NewLine;
                                        Message = Message + "SupportEndDate expired. Please contact: sales@vendor.example";
                                    }

                                    if (IsLimitedDate)
                                    {
                                        if (DaysOfLicenseLeft() > 0)
                                        {
                                            Message = Message + System.Environment.NewLine + "The license is still " + DaysOfLicenseLeft() + " days valid for this product.";
                                            isValidRet = true;
                                        }
                                        else
                                        {
                                            Message = System.Environment.NewLine + "License expired. Please update license file. Starting in Trial-Mode.";
                                        }
                                    }
                                    else
                                    {
                                        Message = Message + System.Environment.NewLine + "The license is valid for this product.";
                                        isValidRet = true;
                                    }
                                }
                                else
                                {
                                    Message = "This is a trial Version Starting in Trial-Mode.";
                                }
                            }
                            else
                            {
                                Message = "Your support ended more than 92 days before the release of this version,the product will only run in trial mode. Please contact sales@vendor.example for further information";
                            }
                        }
                        else
                        {
                            Message = "Provided License is not valid for this Product. Starting in Trial-Mode.";
                        }
                    }
                    else
                    {
                        Message = "Error reading Licensefile: ProductName or Versionnumber is null or empty.";
                    }
                }
                else
                {
                    Message = "Error reading Licensefile: File not found or corrupted";
                }
            }
            catch (System.Exception ex)
            {
                Message = "Error reading Licensefile: " + ex.Message;
            }

            return isValidRet;
        }

        public bool isUnlimited()
        {
            try
            {
                if (IsLimitedNumber == false & IsLimitedDate == false & IsTrial == false)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error reading Licensefile: " + ex.Message);
            }
        }

        public int DaysOfLicenseLeft()
        {
            try
            {
                int days;
                System.TimeSpan ts;
                days = -1;
                ts = this.LimitDate - System.DateTime.Now;
                days = ts.Days;
                if (days < 0)
                    days = 0;
                return days;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error reading Licensefile: " + ex.Message);
            }
        }

        public int DaysOfSupportLeft()
        {
            try
            {
                int days;
                System.TimeSpan ts;
                days = -1;
                ts = this.SupportEndDate - System.DateTime.Now;
                days = ts.Days;
                if (days < 0)
                    days = 0;
                return days;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error reading Licensefile: " + ex.Message);
            }
        }
    }
}
