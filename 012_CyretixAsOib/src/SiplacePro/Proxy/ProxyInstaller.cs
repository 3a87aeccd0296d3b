/*
 * Installer found by installation tools through RunInstaller(true). Before installing it calls
 * RegistryHelper.EnforceTcpSettings, and it disposes the component container it creates.
 */
using System.ComponentModel;
using System.Configuration.Install;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	[RunInstaller(true)]
	public class ProxyInstaller : Installer
	{
		private IContainer components;

		public ProxyInstaller()
		{
			InitializeComponent();
			BeforeInstall += new InstallEventHandler(ProxyInstaller_BeforeInstall);
		}

		private void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
		{
			RegistryHelper.EnforceTcpSettings();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();

		}
	}
}
