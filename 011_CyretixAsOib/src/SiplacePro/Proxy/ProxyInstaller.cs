using System.Configuration.Install;

using System.ComponentModel;




using System.Messaging;



using Cyretix.As.Oib.Common.Instrumentation;

using Cyretix.As.Oib.Common.Utilities;



namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	/// <summary>
	/// RunInstaller(true) lets installutil and setup projects find and run this installer.
	/// </summary>
	[RunInstaller(true)]
	public class ProxyInstaller : Installer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;



		public ProxyInstaller()
		{

			InitializeComponent();



			//Process additional installation tasks

			BeforeInstall += ProxyInstaller_BeforeInstall;

		}



		private void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
		{
			// Runs before any install step, so the TCP network settings are in place before the
			// install itself.
			RegistryHelper.EnforceTcpSettings();
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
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
			components = new System.ComponentModel.Container();
		}
		#endregion

	}

}
