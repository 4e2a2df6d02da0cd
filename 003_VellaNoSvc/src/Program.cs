/*
 * Process entry point: hands one VellaNoService instance to ServiceBase.Run, which blocks while
 * the service control manager drives it.
 */
using System.ServiceProcess;

namespace VellaNoSvc
{
    static class Program
    {
        /// <summary>
        /// 主要的進入點。
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
            { 
                new VellaNoService() 
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
