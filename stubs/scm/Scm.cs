// Stand-in for the Windows service control manager: runs VellaNoSvc's own Program.Main in this
// process's default domain, whose folder is the service's folder, takes the services it hands
// to ServiceBase.Run through Mono's internal ServiceBase.RunService hook, starts them, and stops
// them when a line is entered or SIGTERM arrives.
using System;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace scm
{
    static class Scm
    {
        private static ServiceBase[] services = new ServiceBase[0];

        private static void TakeServices(ServiceBase[] servicesToRun)
        {
            services = servicesToRun;
        }

        private static void Call(ServiceBase service, string name, params object[] args)
        {
            typeof(ServiceBase).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, args);
        }

        static void Main(string[] args)
        {
            FieldInfo runService = typeof(ServiceBase).GetField("RunService", BindingFlags.Static | BindingFlags.NonPublic);
            runService.SetValue(null, Delegate.CreateDelegate(runService.FieldType, typeof(Scm).GetMethod("TakeServices", BindingFlags.Static | BindingFlags.NonPublic)));
            typeof(VellaNoSvc.VellaNoService).Assembly.EntryPoint.Invoke(null, null);

            foreach (ServiceBase service in services)
                Call(service, "OnStart", (object)args);

            ManualResetEvent stop = new ManualResetEvent(false);
            Thread console = new Thread(() => { if (Console.ReadLine() != null) stop.Set(); });
            console.IsBackground = true;
            console.Start();
            UnixSignal sigterm = new UnixSignal(Signum.SIGTERM);
            while (!stop.WaitOne(200) && !sigterm.IsSet) ;

            foreach (ServiceBase service in services)
                Call(service, "OnStop");
        }
    }
}
