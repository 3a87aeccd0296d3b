/*
 * Installer that the installation tool runs because of RunInstaller(true); before installation
 * starts, it calls RegistryHelper.EnforceTcpSettings.
 */
using System.ComponentModel;
using System.Configuration.Install;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy
{
    [RunInstaller(true)]
	public class ProxyInstaller : Installer
	{
        private IContainer components;
        public ProxyInstaller()
        {
 			// This call is required by the Designer.
			InitializeComponent();
            // Hooked to BeforeInstall, so the TCP settings are enforced before any install actions
            // run.
            BeforeInstall += new InstallEventHandler(ProxyInstaller_BeforeInstall);
        }

        void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            RegistryHelper.EnforceTcpSettings();
        }

        /// <summary>
        /// The designer container is disposed only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
