// Stand-in for the A4 package's implementation (the real one drives an adaptive-sleep service and
// its ACPI driver on a device); it offers that one service, in one language.
namespace AS4.Implementation
{
    using System;
    using System.Collections.Generic;

    using PRIRETIA.ACE.CLI.Foundation.A4;

    public class A4Services : IA4Services
    {
        #region Class Properties and Attributes

        private static readonly String AS4_SERVICE = "AS4";

        private AS4Helper Helper_ = null;

        #endregion

        #region Constructor

        public A4Services(AS4Helper helper)
        {
            Helper_ = helper;
        }

        #endregion

        #region Exposed Methods

        public List<A4ServiceInfo> GetSupportedServices()
        {
            return new List<A4ServiceInfo> { GetA4ServiceInfo(AS4_SERVICE) };
        }

        public List<A4ServiceInfo> GetSupportedServices(String culture)
        {
            return GetSupportedServices();
        }

        public A4ServiceInfo GetA4ServiceInfo(string serviceName)
        {
            A4ServiceInfo info = new A4ServiceInfo(serviceName);
            if (serviceName == AS4_SERVICE)
            {
                info.FriendlyName = "Adaptive Sleep";
                info.Description = "Puts the system to sleep (S3) or hibernation (S4) on its timers and heuristics";
                info.Started = Helper_.Running;
            }
            return info;
        }

        public A4ServiceInfo GetA4ServiceInfo(string serviceName, String culture)
        {
            return GetA4ServiceInfo(serviceName);
        }

        #endregion
    }
}
