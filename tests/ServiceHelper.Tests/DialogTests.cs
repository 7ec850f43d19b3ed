/*
 * Tests the frmSelectDestVersion dialog by showing it modally while a WinForms timer runs scripted
 * steps that find open forms by type name, find controls by walking their children, tick version
 * check boxes and click buttons. Each step is tried again on every tick until it reports success,
 * and the next step starts only after that. An exception thrown in a step closes every open form
 * and is thrown again once ShowDialog returns. The tests check which version OK selects, which
 * rows a level-2 range disables, the message for an empty choice, the reminder texts, and the
 * CheckTime setting saved on close.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServiceHelper;
using Xunit;

public class DialogTests
{
    static VersionInfo V(string ver, int num, string remind = null)
    {
        var vi = new VersionInfo { UpdateInfo = new UpdateInfo { CurrentVersion = ver, CurrentNum = num } };
        if (remind != null) vi.UpdateInfo.RemindStrings["en"] = remind;
        return vi;
    }

    static IEnumerable<Control> All(Control c)
    {
        // Depth first, each control comes before its own descendants, so check boxes inside the
        // UCVersionInfo rows and buttons inside panels are found.
        return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }

    static Form Open(string type)
    {
        // Takes the most recently opened form of that type and gives null when none is open, which
        // lets a step wait for a form.
        return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == type);
    }

    static CheckBox Row(Form f, string ver, int num)
    {
        // Single throws unless exactly one row matches both the version and the number and that
        // row holds exactly one check box, and inside Show that exception fails the test.
        return All(f).OfType<UCVersionInfo>().Single(r => r.CurrentVersionInfo.UpdateInfo.CurrentVersion == ver && r.CurrentVersionInfo.UpdateInfo.CurrentNum == num)
            .Controls.OfType<CheckBox>().Single();
    }

    static Func<bool> Check(bool on, params VersionInfo[] rows)
    {
        // Always reports success, so the step runs once and finds the dialog again at the time it
        // runs.
        return () => { foreach (var v in rows) Row(Open("frmSelectDestVersion"), v.UpdateInfo.CurrentVersion, v.UpdateInfo.CurrentNum).Checked = on; return true; };
    }

    static Func<bool> Press(string form, string button)
    {
        return () =>
        {
            var f = Open(form);
            if (f == null) return false;
            // Clicked outside the timer's tick, so that the timer keeps ticking while the click shows a modal box.
            var b = (Button)All(f).Single(c => c.Name == button);
            f.BeginInvoke((Action)b.PerformClick);
            return true;
        };
    }

    // Shows the dialog while a timer runs the steps in turn; a step returns false to be tried again.
    static DialogResult Show(frmSelectDestVersion dlg, List<VersionInfo> list, params Func<bool>[] steps)
    {
        // i is the index of the next step, and only the tick handler advances it.
        int i = 0;
        Exception error = null;
        var t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // A step that returns false leaves i where it is and is tried again 100 ms later;
            // after the last step the ticks do nothing, and on an error the forms are closed
            // newest first so that each modal loop, ending with this dialog's ShowDialog, can
            // return.
            try { if (i < steps.Length && steps[i]()) i++; }
            catch (Exception ex) { error = ex; t.Stop(); Application.OpenForms.Cast<Form>().Reverse().ToList().ForEach(f => f.Close()); }
        };
        t.Start();
        // A captured error is thrown after the dialog has closed, so a failing step fails the test
        // without leaving the dialog open.
        try { var r = dlg.ShowDialog(list, "1"); if (error != null) throw error; return r; }
        finally { t.Dispose(); }
    }

    [Fact]
    public void OkTakesNewestCheckedVersionAndLevel2RangeIsDisabled()
    {
        var range = V("1.0.0.0", 1);
        range.UpdateInfo.VersionLevel = 2;
        range.UpdateInfo.FromVersion = "0.9.0.0"; range.UpdateInfo.FromNum = 2;
        range.UpdateInfo.ToVersion = "1.0.0.0"; range.UpdateInfo.ToNum = 1;
        var inRange = V("0.9.0.0", 4);
        var below = V("0.9.0.0", 1);
        var list = new List<VersionInfo> { below, inRange, range, V("1.9.0.0", 7), V("1.10.0.0", 2), V("1.10.0.0", 3) };
        var dlg = new frmSelectDestVersion();
        bool rowDisabled = false;
        var r = Show(dlg, list, () => { rowDisabled = !Row(dlg, "0.9.0.0", 4).Enabled; return true; },
            Check(true, list.Where(v => v != inRange).ToArray()), Press("frmSelectDestVersion", "btnOK"));
        Assert.Equal(DialogResult.Yes, r);
        Assert.True(rowDisabled && inRange.DisabledVersion);
        Assert.False(below.DisabledVersion || range.DisabledVersion);
        Assert.Equal("1.10.0.0|3", dlg.SelectedVersion + "|" + dlg.SelectedNum);
    }

    [Fact]
    public void OkWithNothingCheckedAsksForAVersionAndStaysOpen()
    {
        var list = new List<VersionInfo> { V("1.0.0.0", 1) };
        string message = null;
        // Steps: OK with nothing checked, then wait for the message box, read its private
        // msgbox_text field and close it, then confirm the dialog is still open, and then Cancel,
        // which is expected to give No.
        var r = Show(new frmSelectDestVersion(), list, Press("frmSelectDestVersion", "btnOK"), () =>
        {
            var box = Open("MessageBoxForm");
            if (box == null) return false;
            message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Close();
            return true;
        }, () => Open("MessageBoxForm") == null && Open("frmSelectDestVersion") != null, Press("frmSelectDestVersion", "btnCancel"));
        Assert.Equal("Please select a version to update.", message);
        Assert.Equal(DialogResult.No, r);
    }

    [Fact]
    public void RemindersUpToTheTargetAreShown()
    {
        var v1 = V("1.0.0.0", 1, "R-one");
        var v2 = V("1.1.0.0", 2, "R-two");
        var list = new List<VersionInfo> { v1, v2, V("1.1.0.0", 3, "R-three"), V("1.2.0.0", 1, "R-four") };
        var texts = new List<string>();
        Func<DialogResult, Func<bool>> answer = result => () =>
        {
            var f = Open("frmRemind");
            if (f == null) return false;
            texts.Add(All(f).OfType<TextBox>().Single().Text);
            Press("frmRemind", result == DialogResult.OK ? "btnOK" : "btnCancel")();
            return true;
        };
        var dlg = new frmSelectDestVersion();
        // The first OK with v2 checked is expected to open frmRemind, and Cancel there returns to
        // the dialog; then v2 is unchecked, v1 checked and OK pressed again, and this time OK in
        // frmRemind ends the dialog with Yes.
        var r = Show(dlg, list, Check(true, v2), Press("frmSelectDestVersion", "btnOK"), answer(DialogResult.Cancel),
            Check(false, v2), Check(true, v1), Press("frmSelectDestVersion", "btnOK"), answer(DialogResult.OK));
        Assert.Equal(DialogResult.Yes, r);
        Assert.Contains("1.0.0.0(1-1)", texts[0]);
        Assert.True(texts[0].Contains("R-one") && texts[0].Contains("R-two") && !texts[0].Contains("R-three") && !texts[0].Contains("R-four"));
        Assert.True(texts[1].Contains("R-one") && !texts[1].Contains("R-two"));
        Assert.Equal("1.0.0.0|1", dlg.SelectedVersion + "|" + dlg.SelectedNum);
    }

    [Fact]
    public void ClosingSavesCheckTimeForTheChosenInterval()
    {
        // The expected saved dates for combo indexes 0 to 3 are today, a week ahead, 30 days ahead
        // and DateTime.MaxValue, compared by date only.
        var expected = new[] { DateTime.Now, DateTime.Now.AddDays(7), DateTime.Now.AddDays(30), DateTime.MaxValue };
        for (int i = 0; i < 4; i++)
        {
            int index = i;
            var r = Show(new frmSelectDestVersion(), new List<VersionInfo> { V("1.0.0.0", 1) },
                () => { ((ComboBox)All(Open("frmSelectDestVersion")).Single(c => c.Name == "cmbSelect")).SelectedIndex = index; return true; },
                Press("frmSelectDestVersion", "btnCancel"));
            Assert.Equal(DialogResult.No, r);
            // Read after the dialog closes with Cancel, from the executable's appSettings, and
            // expected in yyyy-MM-dd form.
            var saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["CheckTime"].Value;
            Assert.Equal(expected[i].ToString("yyyy-MM-dd"), saved);
        }
    }
}
