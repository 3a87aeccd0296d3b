/*
 * RunInstaller(true) lets installation tools pick up this installer, which calls
 * RegistryHelper.EnforceTcpSettings before installation runs. The components container is created
 * in InitializeComponent and released in Dispose.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy
{
    using System.Configuration.Install;
    using System.ComponentModel;
    using Common.Utilities;

    [RunInstaller(true)]
    public class ProxyInstaller : Installer
    {
        private IContainer components;

        public ProxyInstaller()
        {
            InitializeComponent();
            // Subscribing in the constructor attaches the handler before the installer can raise
            // BeforeInstall.
            BeforeInstall += ProxyInstaller_BeforeInstall;
        }

        private void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            RegistryHelper.EnforceTcpSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
