/*
 * Defines a service named syderex, and Main hands one new instance to ServiceBase.Run to host it.
 */
namespace syderex
{
    using System.ServiceProcess;

    public class Service : ServiceBase
    {
        public Service()
        {
            // ServiceName must be set before Run registers the service.
            this.ServiceName = "syderex";
        }

        public static void Main()
        {
            ServiceBase.Run(new Service());
        }
    }
}
