/*
 * Provides one shared instance that reads, from the current process's environment, whether it runs
 * in a remote desktop session, the remote client's machine name and the signed-in user.
 */
namespace Talmevik.Common.Ultility
{
    using System;

    /// <summary>
    /// Tells from the session's environment whether it is a remote desktop session, and whose.
    /// </summary>
    public class RdpHelper
    {
        private static readonly RdpHelper _instance = new RdpHelper();

        public static RdpHelper Instance
        {
            get { return _instance; }
        }

        public bool IsRdp
        {
            get
            {
                string sessionName = Environment.GetEnvironmentVariable("SESSIONNAME");
                // Remote desktop session names look like RDP-Tcp#3. A console session, or a
                // missing variable, gives false.
                return sessionName != null && sessionName.StartsWith("RDP-", StringComparison.OrdinalIgnoreCase);
            }
        }

        public string ClientName
        {
            // Returns null where the variable is not set.
            get { return Environment.GetEnvironmentVariable("CLIENTNAME"); }
        }

        public string UserName
        {
            get { return Environment.UserName; }
        }
    }
}
