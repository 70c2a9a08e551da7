// Stand-in for the Windows service manager: only the integration service stand-in is running.
using System;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, Running = 4 }

    public class TimeoutException : SystemException { }

    public class ServiceController : IDisposable
    {
        /// <summary>The service name of the integration service stand-in (AddIns\eConnectServiceName.txt).</summary>
        public const string IntegrationServiceName = "eConnectStandIn";

        public ServiceController(string name) { ServiceName = name; }

        public string ServiceName { get; private set; }

        public ServiceControllerStatus Status
        {
            get { return string.Equals(ServiceName, IntegrationServiceName, StringComparison.OrdinalIgnoreCase) ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        public void Dispose() { }
    }
}
