/*
 * Installer that the installation tool discovers through the RunInstaller attribute; before
 * installation proceeds, it applies the TCP registry settings through RegistryHelper.
 */
using System.Configuration.Install;

using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	using System.ComponentModel;

	[RunInstaller(true)]
	public class ProxyInstaller : Installer
	{
		private System.ComponentModel.Container components = null;

		public ProxyInstaller()
		{
            InitializeComponent();
            // Subscribing in the constructor puts the handler in place before the install run
            // raises BeforeInstall, so the registry settings are applied first.
            BeforeInstall += ProxyInstaller_BeforeInstall;
		}

        void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            RegistryHelper.EnforceTcpSettings();
        }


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
	}

}
