/*
 * Custom installer action that, after the install commits, deletes four leftover files from the
 * target folder and then opens the readme there. The folder comes from the TARGETDIR context
 * parameter and is joined to the file names with no separator, so it must already end in one.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;

namespace SetupHelperLibrary
{
    /// <summary>
    /// RunInstaller(true) lets installer tools find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class Installer1 : Installer
    {
        private IContainer components;

        public Installer1()
        {
            InitializeComponent();
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
            // The first exception skips the remaining deletions and is swallowed, so the readme
            // still opens.
            try
            {
                String targetDir = Context.Parameters["TARGETDIR"].ToString();
                String fileToDelete = String.Format("{0}AzureManagementCmdlets.ico", targetDir);
                if (File.Exists(fileToDelete))
                {
                    File.Delete(fileToDelete);
                }

                fileToDelete = String.Format("{0}AzureManagementCmdlets.jpg", targetDir);
                if (File.Exists(fileToDelete))
                {
                    File.Delete(fileToDelete);
                }

                fileToDelete = String.Format("{0}Ixmeto.AzureUtilities.AzureManagementCmdlets.InstallState", targetDir);
                if (File.Exists(fileToDelete))
                {
                    File.Delete(fileToDelete);
                }

                fileToDelete = String.Format("{0}SetupHelperLibrary.InstallState", targetDir);
                if (File.Exists(fileToDelete))
                {
                    File.Delete(fileToDelete);
                }
            }
            catch
            {
            }
            // Process.Start on an .rtf path opens it with its registered application.
            Process.Start(Context.Parameters["TARGETDIR"].ToString() + "readme.rtf");
        }

        /// <summary>
        /// The container from InitializeComponent is released only on explicit disposal.
        /// </summary>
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
