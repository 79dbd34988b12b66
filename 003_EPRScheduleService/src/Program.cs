using System.ServiceProcess;

namespace EPRScheduleService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Run blocks until the Service Control Manager stops the service.
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new EPRScheduleService()
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
