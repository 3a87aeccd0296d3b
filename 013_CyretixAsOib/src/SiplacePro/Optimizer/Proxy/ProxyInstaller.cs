// ReSharper disable RedundantUsingDirective
using System.ComponentModel;
using System.Configuration.Install;
using Cyretix.As.Oib.Common.Utilities;

// ReSharper restore RedundantUsingDirective

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy
{
    /// <summary>
    /// RunInstaller(true) lets the installer tools find and run this class during setup.
    /// </summary>
    [RunInstaller(true)]
    public class ProxyInstaller : Installer
    {
        private IContainer components;

        public ProxyInstaller()
        {
            InitializeComponent();

            // Registered in the constructor so that RegistryHelper.EnforceTcpSettings runs before
            // any install step.
            BeforeInstall += ProxyInstaller_BeforeInstall;
        }

        private void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            RegistryHelper.EnforceTcpSettings();
        }

        /// <summary>
        /// Releases the component container created in InitializeComponent, then lets the base
        /// Installer dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
