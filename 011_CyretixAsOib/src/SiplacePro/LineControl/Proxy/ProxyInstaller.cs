/*
 * Installer class marked with RunInstaller(true) so installer tooling runs it. Before installation
 * it calls RegistryHelper.EnforceTcpSettings, and otherwise holds only a component container,
 * which it disposes.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy
{
    using System.ComponentModel;
    using System.Configuration.Install;
    using Cyretix.As.Oib.Common.Utilities;

    [RunInstaller(true)]
    public class ProxyInstaller : Installer
    {
        private IContainer components = null;

        public ProxyInstaller()
        {
            InitializeComponent();

            // The handler runs on BeforeInstall, so the TCP settings are applied before the
            // install steps themselves.
            this.BeforeInstall += new InstallEventHandler(ProxyInstaller_BeforeInstall);
        }

        private void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            RegistryHelper.EnforceTcpSettings();
        }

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
