// Stand-in for the Windows service control manager, compiled in off Windows only:
// Start() runs this assembly's service under mono-service, with its lock file in the temp folder.
namespace System.ServiceProcess
{
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;

    public class ServiceController
    {
        public string ServiceName { get; set; }

        public void Start()
        {
            string lockFile = Path.Combine(Path.GetTempPath(), this.ServiceName + ".lock");
            if (File.Exists(lockFile))
            {
                throw new InvalidOperationException("Service " + this.ServiceName + " is already running.");
            }
            ProcessStartInfo info = new ProcessStartInfo("mono-service",
                "-l:" + lockFile + " -n:" + this.ServiceName + " " + Assembly.GetExecutingAssembly().Location);
            info.UseShellExecute = false;
            using (Process process = Process.Start(info))
            {
                process.WaitForExit();
            }
        }
    }
}
