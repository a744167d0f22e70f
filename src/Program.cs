/*
 * Stops every running DovizBar process, overwrites DovizBar.exe and its two DLLs in the updater's
 * folder with downloaded copies, then relaunches the executable and exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;

namespace DovizBar_Updater
{
    class Program
    {
        /// <summary>
        /// Files are saved beside the updater, so it must sit in the application's folder.
        /// </summary>
        private static string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

        static void Main(string[] args)
        {
            // Killing comes first because a running executable's file is locked and can't be
            // overwritten.
            KillProcess();
            DownloadUpdate();
            Environment.Exit(0);
        }
        private static void DownloadUpdate()
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.DownloadFile("https://updates.example/VersionChecker/raw/master/DovizBar/HtmlAgilityPack.dll", path + "/HtmlAgilityPack.dll");
                webClient.DownloadFile("https://updates.example/VersionChecker/raw/master/DovizBar/Newtonsoft.Json.dll", path + "/Newtonsoft.Json.dll");
                webClient.DownloadFile("https://updates.example/VersionChecker/raw/master/DovizBar/DovizBar.exe", path + "/DovizBar.exe");
                // Reached only if every download succeeded; a failed DownloadFile throws out of
                // Main.
                Process.Start(path + "/DovizBar.exe");
            }
        }
        private static void KillProcess()
        {
            Process[] proList = Process.GetProcessesByName("DovizBar");
            foreach (Process p in proList)
            {
                p.Kill();
                // Waiting ensures the process has ended before its files are replaced.
                p.WaitForExit();
            }
        }
    }
}
