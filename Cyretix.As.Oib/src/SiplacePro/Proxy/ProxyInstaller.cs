/*
 * Installer that RunInstaller(true) exposes to installation tools; its BeforeInstall handler calls
 * RegistryHelper.EnforceTcpSettings before installation proceeds.
 */
using System.ComponentModel;
using System.Configuration.Install;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy
{
    [RunInstaller(true)]
    public partial class ProxyInstaller : Installer
    {
        public ProxyInstaller()
        {
            InitializeComponent();
            BeforeInstall += ProxyInstaller_BeforeInstall;
        }

        void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            RegistryHelper.EnforceTcpSettings();
        }
    }
}
