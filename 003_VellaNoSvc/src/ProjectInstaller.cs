/*
 * Lets install tools register the service through RunInstaller(true), using the LocalSystem
 * account and automatic start set in InitializeComponent, then starts it as soon as installation
 * finishes.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Diagnostics;

namespace VellaNoSvc
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
            // Once installed, the service is started through sc, with no window shown.
            AfterInstall += new InstallEventHandler(ProjectInstaller_AfterInstall);
        }

        private void ProjectInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            //install success and start service
            ProcessStartInfo info = new ProcessStartInfo();
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.FileName = "cmd.exe";
            // The name is read from serviceInstaller1, so the started service is the one just
            // registered.
            info.Arguments = "/C sc start " + serviceInstaller1.ServiceName;                    
            Process tempProcess = new Process();
            tempProcess.StartInfo = info;
            tempProcess.Start();
            tempProcess.Dispose();
        }

    }
}
