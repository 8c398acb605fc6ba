/*
 * Checks during setup that no other process named IxriVoPlayer is running, and controls a
 * machine-wide Run registry entry for that program. The static path is filled in AfterInstall and
 * read in Committed, so the entry depends on that event order. The entry is written only when the
 * IsAutoRun parameter is "1", and uninstall deletes it.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;

namespace CustomerInstaller
{
    [System.ComponentModel.RunInstaller(true)]
    public partial class OldAppRunInstaller : System.Configuration.Install.Installer
    {
        static string path;

        public OldAppRunInstaller()
        {
            InitializeComponent();
            this.AfterInstall += new InstallEventHandler(Installer_AfterInstall);
            this.Committed += new InstallEventHandler(Installer_Committed);
            this.AfterUninstall += new InstallEventHandler(Installer_AfterUninstall);
        }
        #region
        private void Installer_AfterUninstall(object sender, InstallEventArgs e)
        {
            ApplicationBoot.SetBoot("IxriVoPlayer", null, false);
        }
        private void Installer_AfterInstall(object sender, InstallEventArgs e)
        {
            // No separator is added before the file name, so a TargetDir of "C:\App\" gives
            // "C:\App\IxriVoPlayer.exe".
            path = this.Context.Parameters["TargetDir"];

        }
        private void Installer_Committed(object sender, InstallEventArgs e)
        {
            string AppBoot = this.Context.Parameters["IsAutoRun"];
            if (AppBoot == "1")
            {
                ApplicationBoot.SetBoot("IxriVoPlayer", path + "IxriVoPlayer.exe", true);
            }
        }
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            Process[] oldPro = Process.GetProcessesByName("IxriVoPlayer");
            foreach (Process tempProcess in oldPro)
            {
                // The installer's own process is skipped by Id; any other match throws, which
                // fails the install.
                if (tempProcess.Id != Process.GetCurrentProcess().Id)
                    throw new ApplicationException("检测到系统当前已开启天威多屏看,请先关闭客户端后再升级!");
            }
        }

        #endregion

        private void Installer1_BeforeInstall(object sender, InstallEventArgs e)
        {
        }
    }

    public class ApplicationBoot
    {
        public static void SetBoot(string applicationName, string path, bool AppBoot)
        {
            RegistryKey runKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            // A missing value falls back to "", so a later comparison never sees null.
            string fPath = runKey.GetValue(applicationName, "", RegistryValueOptions.None).ToString();

            if (AppBoot)
            {
                // The value is written only when the stored path differs from the new one.
                if (fPath != path)
                {
                    runKey.SetValue(applicationName, path, RegistryValueKind.String);
                }
            }
            else
            {
                // Passing false means a missing value raises no exception.
                runKey.DeleteValue(applicationName, false);
            }
            runKey.Close();
        }
    }
}
