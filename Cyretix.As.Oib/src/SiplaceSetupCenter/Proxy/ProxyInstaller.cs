/*
 * Installer found by the .NET install tooling through RunInstaller(true); just before installation
 * it calls RegistryHelper.EnforceTcpSettings.
 */
using System.ComponentModel;
using System.Configuration.Install;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy
{
	[RunInstaller(true)]
	public class ProxyInstaller : Installer
	{
		private IContainer components;

		public ProxyInstaller()
		{
			InitializeComponent();
			// Subscribing in the constructor registers the handler before the install run reaches
			// its BeforeInstall step.
			base.BeforeInstall += ProxyInstaller_BeforeInstall;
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
