/*
 * The program is run in-process through its assembly entry point with argument arrays, and the
 * tests check the files it leaves in the base directory: the parameter file it consumes, the
 * history file it appends to, and the day's exception log. Clean deletes all three before a run,
 * so what a test sees comes only from that run. Parallel runs are disabled because every test
 * shares these fixed paths. LogHelpers.Exception and the version helpers are also called directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UpdateOperatedHelper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UpdateOperatedHelper.Tests
{
    public class ProgramTests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Params = Path.Combine(Dir, "ExternalParameters.txt");
        static readonly string History = Path.Combine(Dir, "ZKEPNC.bas");
        // Built as the code builds it; its backslash paths are plain names under Mono.
        static string LogFile => Dir + @"UpdateOperatedLog\ExceptionMsg\" + DateTime.Now.ToString("dd") + ".txt";

        static void Run(params string[] args)
        {
            // Main is invoked with the argument array as its single parameter, so it runs in this
            // process against the same base directory.
            typeof(LogHelpers).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        static void Clean()
        {
            // File.Delete does not throw for a missing file, so Clean works before any run.
            foreach (var f in new[] { Params, History, LogFile })
                File.Delete(f);
        }

        [Fact]
        public void ParameterFileRun_ArchivesTrimmedLinesUnderOneTimeStampAndDeletesTheFile()
        {
            Clean();
            // Padding around the lines lets the test check that they are trimmed when archived.
            File.WriteAllLines(Params, new[] { "  ALLVer ", "1.0.0.0" });

            Run();

            Assert.False(File.Exists(Params));
            var lines = File.ReadAllLines(History);
            Assert.EndsWith("\tThe Specific Parameters:", lines[0]);
            Assert.Equal(new[] { "ALLVer", "1.0.0.0" }, lines.Skip(1).Take(2).Select(l => l.Trim()));
            // No day log means the run recorded no exception.
            Assert.False(File.Exists(LogFile));
        }

        [Fact]
        public void VersionList_OnlyKnownVersionsGoOn_UnKnowNever()
        {
            // No version is registered yet besides UnKnow ("0"), so neither form selects anything.
            Assert.Empty(EnumUtily.GetAllVerList());
            Assert.Null(Utility.GetAllVerList(new List<string> { "ALLVer" }));
            Assert.Null(Utility.GetAllVerList(new List<string> { "0", "1.0" }));
            Assert.Equal(VersionEnum.UnKnow, EnumUtily.GetVersionEnum("0"));
        }

        [Fact]
        public void PhaseRun_AnyCase_WithAndWithoutVersion_LogsNoError()
        {
            Clean();
            // Phase names in mixed case, with and without a version, and one unknown name; none
            // may write to the log.
            Run("UpdaterBefore");
            Run("updaterafter", "0");
            Run("UPDATERBEFORE", "1.2.3");
            Run("Other", "1");
            Assert.False(File.Exists(LogFile));
        }

        [Fact]
        public void HistoryTrim_DropsOldest500LinesAndTheRestOfTheEntryTheyCutInto()
        {
            Clean();
            // Entries of seven lines: a header, five parameters, a blank line.
            var old = Enumerable.Range(0, 8000).Select(i => i % 7 == 0 ? "E" + i / 7 : i % 7 == 6 ? "" : "p");
            File.WriteAllLines(History, old);
            File.WriteAllLines(Params, new[] { "x" });

            Run();

            var lines = File.ReadAllLines(History);
            Assert.Equal("E72", lines[0]);
            Assert.Equal(8000 - 504, lines.TakeWhile(l => !l.Contains("The Specific Parameters:")).Count());
        }

        [Fact]
        public void ExceptionLog_WritesCallerMessageAndCallStackIntoTheDaysFile()
        {
            Clean();
            LogHelpers.Exception("boom happened");

            var text = File.ReadAllText(LogFile);
            // The log names the caller's type, a bar, then the method name followed by "(".
            Assert.Contains(typeof(ProgramTests).FullName + "|" + nameof(ExceptionLog_WritesCallerMessageAndCallStackIntoTheDaysFile) + "(", text);
            Assert.Contains("\tboom happened", text);
            Assert.Contains("Call stack =>", text);
        }

        [Fact]
        public void MainVersion_IsEmptyWhenTheExeIsNotBesideTheProgram()
        {
            // The helper is expected to return an empty string, not throw, when the main
            // executable is absent from the test directory.
            Assert.Equal("", UpdateVersionInfo.GetZKTimeNetVersion());
        }
    }
}
