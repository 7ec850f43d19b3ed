/*
 * Splits the arguments into an optional order value and manifest paths, reads each manifest's text
 * into version info, dropping any that yield none, and hands the list and order to the version
 * dialog. The process exits with 1 when no path is given and with 0 once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ServiceHelper;

// Shows the update list over the manifests named on the command line and prints the choice.
// Usage: ServiceHelperExample.exe [--order N] manifest.xml...
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        string order = "";
        var files = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            // A trailing --order with no value after it is taken as a file name.
            if (args[i] == "--order" && i + 1 < args.Length) order = args[++i];
            else files.Add(args[i]);
        }
        if (files.Count == 0)
        {
            Console.WriteLine("Usage: ServiceHelperExample.exe [--order N] manifest.xml...");
            return 1;
        }
        var list = files.Select(f => XmlHelper.GetVersionInfo(File.ReadAllText(f))).Where(v => v != null).ToList();
        using (var dlg = new frmSelectDestVersion())
        {
            var result = dlg.ShowDialog(list, order);
            Console.WriteLine("Result: {0}, SelectedVersion: {1}, SelectedNum: {2}", result, dlg.SelectedVersion, dlg.SelectedNum);
        }
        return 0;
    }
}
