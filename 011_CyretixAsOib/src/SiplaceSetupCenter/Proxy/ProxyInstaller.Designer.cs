using System.ComponentModel;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy
{
	[RunInstaller(true)]
	public class ProxyInstaller : System.Configuration.Install.Installer
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#region constructor and destructor

		public ProxyInstaller()
		{
            InitializeComponent();
			BeforeInstall += ProxyInstaller_BeforeInstall;
		}

		private void ProxyInstaller_BeforeInstall(object sender, System.Configuration.Install.InstallEventArgs e)
		{
			// ensure we are enforcing tcp settings
			RegistryHelper.EnforceTcpSettings();
		}

		#endregion constructor and destructor

		#region private functions and methods
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}

		#endregion private functions and methods

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code
    }
}
