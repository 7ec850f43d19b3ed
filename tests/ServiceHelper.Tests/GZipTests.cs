/*
 * Tests GZipClass by packing a file into a tgz stream and unpacking it into a fresh folder, and by
 * extracting a zip with its extension filter and with an entry that points outside the target
 * folder.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ServiceHelper;
using Xunit;

public class GZipTests
{
    static string NewDir()
    {
        // A new folder under the temp path for each call, ending with a separator so that file
        // names can be appended directly.
        var d = Path.Combine(Path.GetTempPath(), "sh" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(d);
        return d;
    }

    [Fact]
    public void FileToTgzAndBack()
    {
        var src = NewDir() + "data.txt";
        File.WriteAllText(src, "hello tgz");
        Stream tgz;
        Assert.Equal(0, GZipClass.FileToTgzStream(src, out tgz));
        var dest = NewDir();
        GZipClass.TgzStreamToFile(tgz, dest);
        // The search covers subfolders because the unpacked file may sit under a folder path taken
        // from the source.
        var back = Directory.GetFiles(dest, "data.txt", SearchOption.AllDirectories);
        Assert.Single(back);
        Assert.Equal("hello tgz", File.ReadAllText(back[0]));
        // 0 is expected on success and -1 for a source file that does not exist.
        Assert.Equal(-1, GZipClass.FileToTgzStream(src + ".none", out tgz));
    }

    [Fact]
    public void ZipDecompressFiltersAndStaysInside()
    {
        var dir = NewDir();
        var zip = dir + "a.zip";
        using (var zs = new ZipOutputStream(File.Create(zip)))
        {
            foreach (var name in new[] { "sub/app.dll", "data.db", "../evil.txt" })
            {
                zs.PutNextEntry(new ZipEntry(name));
                var b = new byte[] { 1, 2, 3 };
                zs.Write(b, 0, b.Length);
            }
        }
        var dest = dir + "out" + Path.DirectorySeparatorChar;
        // With no list, the .dll is expected to be written and data.db skipped, and the
        // "../evil.txt" entry must not land in the folder above dest.
        Assert.True(GZipClass.ZipDecompress(zip, dest));
        Assert.True(File.Exists(dest + "sub/app.dll"));
        Assert.False(File.Exists(dest + "data.db"));
        Assert.False(File.Exists(dir + "evil.txt"));

        var all = dir + "all" + Path.DirectorySeparatorChar;
        // With { ".dll" }, the result is the reverse, so the list names the extensions left out.
        Assert.True(GZipClass.ZipDecompress(zip, all, new[] { ".dll" }));
        Assert.True(File.Exists(all + "data.db"));
        Assert.False(File.Exists(all + "sub/app.dll"));
        Assert.False(GZipClass.ZipDecompress(dir + "none.zip", all));
    }
}
