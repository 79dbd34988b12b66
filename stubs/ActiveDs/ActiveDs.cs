// Stand-in for the COM interop assembly ActiveDs (activeds.tlb, "Active DS Type Library").
// Only ADSystemInfo.DomainDNSName is used: this machine has no Active Directory, so it answers
// with the DNS domain the network settings give (empty when there is none).
using System.Net.NetworkInformation;

namespace ActiveDs
{
    public class ADSystemInfo
    {
        public virtual string DomainDNSName
        {
            get { return IPGlobalProperties.GetIPGlobalProperties().DomainName; }
        }
    }

    public class ADSystemInfoClass : ADSystemInfo
    {
    }
}
