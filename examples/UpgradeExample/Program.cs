// Builds an update package from a small app folder, prints the manifest's files, then changes
// one file and prints what the manifest would upgrade in that folder.
using System;
using System.IO;
using JSON.GTA.Upgrade.Core;

class Program
{
    static void Main()
    {
        var appDir = Path.Combine(Path.GetTempPath(), "gta-example-app");
        var outDir = appDir + "-package";
        Directory.CreateDirectory(Path.Combine(appDir, "lib"));
        File.WriteAllText(Path.Combine(appDir, "app.exe"), "app 1.0.0");
        File.WriteAllText(Path.Combine(appDir, "lib", "core.dll"), "core 1.0.0");
        File.WriteAllText(Path.Combine(appDir, "app.log"), "not shipped");

        new PackageBuilder(appDir, new PackageIgnore("*.log")).Build("1.0.0", "http://127.0.0.1:8085/UpdatePackage/", outDir);
        var package = new Package(Path.Combine(outDir, Package.Default_FileName));
        foreach (var file in package.FileRecords)
        {
            Console.WriteLine("packed: " + file.RelatedFilePath + " " + file.MD5);
        }

        File.WriteAllText(Path.Combine(appDir, "lib", "core.dll"), "core, changed by hand");
        var diff = package.CompareWithFolder(appDir);
        Console.WriteLine("HasUpgrade: " + diff.HasUpgrade);
        foreach (var file in diff.FileRecords)
        {
            Console.WriteLine("to upgrade: " + file.RelatedFilePath);
        }
    }
}
