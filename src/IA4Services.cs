/*
 * Declares lookups of A4ServiceInfo records, either all services or one by name, each with an
 * overload taking a culture string.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4
{
    using System;
    using System.Collections.Generic;


    public interface IA4Services
    {
        List<A4ServiceInfo> GetSupportedServices();
        List<A4ServiceInfo> GetSupportedServices(String culture);

        A4ServiceInfo GetA4ServiceInfo(string serviceName);
        A4ServiceInfo GetA4ServiceInfo(string serviceName, String culture);
    };
}
