/*
 * Installer that installation tooling finds through RunInstaller(true); before its install step
 * runs, it applies the TCP registry settings from RegistryHelper.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy
{
    [RunInstaller(true)]
    public class ProxyInstaller : Installer
    {
        #region Fields

        #endregion Fields

        #region Constructors

        public ProxyInstaller()
        {
            InitializeComponent();

            // Hooked up in the constructor, so EnforceTcpSettings runs before the install step of
            // this installer on every install.
            BeforeInstall += ProxyInstaller_BeforeInstall;
        }

        private void ProxyInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            Common.Utilities.RegistryHelper.EnforceTcpSettings();
        }
        #endregion Constructors

        #region Methods

        #region windows component designer stuff

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base
            // installer clean up.
            if (disposing && (components != null))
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

        #endregion

        #endregion Methods
    }
}
