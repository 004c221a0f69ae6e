namespace syderex
{
    using System;
    using System.Configuration.Install;
    using System.ComponentModel;
    using System.ServiceProcess;

    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private ServiceProcessInstaller serviceProcessInstaller;
        private ServiceInstaller serviceInstaller;
        private ServiceController serviceController;
        private Container components = null;

        public ProjectInstaller()
        {
            // This call is required by the Designer.
            this.InitializeComponent();

            this.AfterInstall += new InstallEventHandler(ProjectInstaller_AfterInstall);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
			this.serviceController = new ServiceController();
			// 
			// serviceProcessInstaller
			// 
			this.serviceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			// 
			// serviceInstaller
			// 
			this.serviceInstaller.DisplayName = "IXVEVO iLO Passthrough Service";
			this.serviceInstaller.ServiceName = "syderex";
			this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			// 
			// serviceController
			// 
			this.serviceController.ServiceName = "syderex";
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
									this.serviceInstaller,
									this.serviceProcessInstaller});
        }
        #endregion

        private void ProjectInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            // Start service
            try
            {
                this.serviceController.Start();
            }
            catch (Exception err)
            {
                string data = (err.InnerException == null) ?
                    err.Message + " :: " + Environment.StackTrace :
                    err.Message + " " + err.InnerException.Message + " :: " + Environment.StackTrace;
                System.Diagnostics.EventLog.WriteEntry("syderex", "Unable to start iLO Passthrough Service.",
                    System.Diagnostics.EventLogEntryType.Warning, 100, 1001, System.Text.Encoding.ASCII.GetBytes(data));
            }
        }
    }
}
