/*
 * Tests XmlHelper.GetVersionInfo on a full update manifest, including its fallbacks for bad or
 * missing values, together with the string extensions for versions, numbers and flags, and the
 * photo callback event in EventHelpers.
 */
using System;
using System.IO;
using ServiceHelper;
using Xunit;

public class ManifestTests
{
    /// <summary>
    /// The manifest holds some edge cases: a To version "bad", a second en reminder, Default given
    /// as 'true' and as 'TRUE', a FileList entry that is not a File, and an UpdaterAfter program
    /// that does not exist.
    /// </summary>
    const string Manifest = @"<Updater Enabled='True'>
  <UpdateInfo>
    <UpdateTime Date='2024-03-05' />
    <VerForward Version='1.0.0.0' Num='3' />
    <VerCurrent Version='1.2.0.0' Num='7' />
    <VerLevel Value='2'>
      <From Version='1.0.0.0' Num='1' />
      <To Version='bad' Num='9' />
      <RemindString><zh>Z</zh><en Default='true'>Back up first.</en><en>dup</en></RemindString>
    </VerLevel>
    <VerDescriptions><en Default='TRUE'>Fixes.</en><de>Korrekturen.</de></VerDescriptions>
    <RegistryFlag>ZK</RegistryFlag>
  </UpdateInfo>
  <FileList>
    <File FileName='bin/app.dll'><DownPath>http://x/app.dll</DownPath><vernew>1.2.0.0</vernew><size>1234</size><md5>abc</md5><Size>9</Size><Decompress>true</Decompress><Location>lib</Location><Rename>old.dll</Rename></File>
    <Other />
  </FileList>
  <RestartApp><ReStart Allow='true' /><AppName Name='Main.exe' /><Path>C:\App</Path></RestartApp>
  <UpdateMustOperated>
    <UpdaterBefore Execute='true' Path='UpdateOperatedHelper' />
    <UpdaterAfter Execute='true' Path='Missing.exe' />
  </UpdateMustOperated>
</Updater>";

    [Fact]
    public void FullManifestBecomesVersionInfo()
    {
        // An empty UpdateOperatedHelper.exe next to the test assembly lets the UpdaterBefore path
        // 'UpdateOperatedHelper' be found, and the test expects ".exe" to be added.
        File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateOperatedHelper.exe"), "");
        var vi = XmlHelper.GetVersionInfo(Manifest);
        var u = vi.UpdateInfo;
        Assert.True(vi.Enabled);
        Assert.Equal(new DateTime(2024, 3, 5), u.Date);
        Assert.Equal("1.0.0.0|3|1.2.0.0|7|2", $"{u.ForwardVersion}|{u.ForwardNum}|{u.CurrentVersion}|{u.CurrentNum}|{u.VersionLevel}");
        Assert.Equal("1.0.0.0|1|0.0.0.0|9", $"{u.FromVersion}|{u.FromNum}|{u.ToVersion}|{u.ToNum}");
        Assert.Equal("Back up first.", u.DefaultRemind);
        Assert.Equal("Z", u.GetRemind("zh"));
        Assert.Equal("Back up first.", u.GetRemind("en"));
        // The en reminder marked Default is the default, the later duplicate en is ignored, and
        // the unknown "fr" falls back to the default.
        Assert.Equal("Back up first.", u.GetRemind("fr"));
        Assert.Equal("Korrekturen.", u.GetDescription("de"));
        // Default='TRUE' is expected to count like 'true', and an empty language gives the default
        // description.
        Assert.Equal("Fixes.", u.GetDescription(""));
        Assert.Equal("ZK", vi.RegistryFlag);

        Assert.Equal(2, vi.FileList.Count);
        var f = vi.FileList[0];
        // NewName is expected to be the file part of FileName, and the size is expected from the
        // lowercase size element, 1234, not from Size with 9.
        Assert.Equal("bin/app.dll|http://x/app.dll|app.dll|1.2.0.0|1234|abc|True|lib|old.dll",
            $"{f.FileName}|{f.DownPath}|{f.NewName}|{f.VerNew}|{f.Size}|{f.MD5}|{f.Decompress}|{f.Location}|{f.Rename}");
        // The Other element still becomes an entry, with an empty FileName.
        Assert.Equal("", vi.FileList[1].FileName);

        Assert.True(vi.NeedRestart);
        Assert.Equal("Main.exe|C:\\App", vi.RestartApp + "|" + vi.RestartPath);
        Assert.True(vi.UpdaterBefore.IsExecutingTask);
        Assert.Equal("UpdateOperatedHelper.exe", vi.UpdaterBefore.Path);
        Assert.False(vi.UpdaterAfter.Execute);
        // Missing.exe is not found, so Execute is expected to be false and the path
        // UpdateOperatedHelper.exe.
        Assert.Equal("UpdateOperatedHelper.exe", vi.UpdaterAfter.Path);

        // The argument and CurrentNum 7 give "(5-7)" after the version; with null, only the
        // version is returned.
        Assert.Equal("1.2.0.0(5-7)", vi.ToString("5"));
        Assert.Equal("1.2.0.0", vi.ToString(null));
        // A root other than Updater is expected to give null.
        Assert.Null(XmlHelper.GetVersionInfo("<Other Enabled='true'/>"));
    }

    [Fact]
    public void VersionAndValueRules()
    {
        // Versions compare part by part as numbers, so 10 beats 9, and EqualVersion treats missing
        // parts as zero.
        Assert.True("1.10".IsNewVersion("1.9"));
        Assert.False("1.9".IsNewVersion("1.10"));
        Assert.True("1.0".EqualVersion("1.0.0.0"));
        Assert.False("1.0.0.1".EqualVersion("1.0"));
        Assert.True("2.0.15".IsVersion());
        Assert.False("1.x".IsVersion() || "".IsVersion() || ((string)null).IsVersion());
        // Unparsable text is expected to give 0, ToLong must hold values beyond int, ToBool is
        // expected to ignore case, and null gives the default.
        Assert.Equal(0, "12a".ToInt());
        Assert.Equal(5000000000L, "5000000000".ToLong());
        Assert.True("TRUE".ToBool(false));
        Assert.True(((string)null).ToBool(true));
        Assert.False("yes".ToBool(false));

        var vi = new VersionInfo();
        Assert.False(vi.SetEnabled("yes"));
        vi.SetRestartApp(null);
        Assert.Equal("", vi.RestartApp);
        var u = new UpdateInfo();
        Assert.Equal("0.0.0.0", u.SetCurrentVersion("x"));
        Assert.Equal(DateTime.MinValue, u.SetDate(" "));
    }

    [Fact]
    public void PhotoCallBackEvent()
    {
        // With no handler, the call gives null; with the handler it gives the name's length, 5 for
        // "a.jpg", and after removal the event reports null.
        Assert.Null(EventHelpers.onSendPhotoCallBack("a.jpg"));
        SendPhotoCallBackEventHandler h = name => new byte[] { (byte)name.Length };
        EventHelpers.SendPhotoCallBackEvent += h;
        Assert.Equal(new byte[] { 5 }, EventHelpers.onSendPhotoCallBack("a.jpg"));
        EventHelpers.SendPhotoCallBackEvent -= h;
        Assert.True(EventHelpers.GetSendPhotoCallBackEventIsNull);
    }
}
