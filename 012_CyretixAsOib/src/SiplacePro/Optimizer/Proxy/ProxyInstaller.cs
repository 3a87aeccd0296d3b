using System.Configuration.Install;
using Cyretix.As.Oib.Common.Utilities;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy
{
    /// <summary>
    /// Installer for the optimizer proxy.
    /// </summary>
    [RunInstaller(true)]
    public class ProxyInstaller : Installer
    {
        #region Constructor
        /// <summary>
        /// Creates the installer and registers the before-install step.
        /// </summary>
        public ProxyInstaller()
        {
            this.InitializeComponent();
            // The handler is attached in the constructor so it runs before any install step of
            // this installer.
            this.BeforeInstall += new InstallEventHandler(ProxyInstaller_BeforeInstall);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Enforces the TCP registry settings before installation.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The install event arguments.</param>
        private void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            // The TCP settings are applied machine-wide before the install proceeds. An exception
            // thrown here stops the install.
            RegistryHelper.EnforceTcpSettings();
        }
        #endregion


        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
