/*
 * Runs LMDump.exe under Mono as separate processes in a temporary working folder, and drives its
 * settings dialog and message boxes by typing keys with xdotool. The ini file beside the exe is
 * deleted before and after each test, so every test starts from default settings. Every process
 * started, including timeout and xdotool, is tracked so that Dispose can kill any still running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace LMDump.Tests
{
    /// <summary>
    /// Starts LMDump.exe on Mono as a user does, in the display that DISPLAY names (xvfb-run), and
    /// answers its windows with xdotool.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// xdotool matches --name as a regular expression: the dialog title begins with this text,
        /// while a message box title is exactly LMDump.
        /// </summary>
        private const string Dialog = "^LMDump  Ver";
        private const string MessageBox = "^LMDump$";
        private static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LMDump.exe");
        private static readonly string Ini = Path.ChangeExtension(Exe, ".ini");
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly List<Process> m_Started = new List<Process>();

        public ProgramTests()
        {
            Directory.CreateDirectory(m_Dir);
            File.WriteAllLines(Path.Combine(m_Dir, "a.mot"), new[] { "S107100241427E7F66", "S206001030300A7F" });
            File.Delete(Ini);
        }

        public void Dispose()
        {
            foreach (Process process in m_Started)
            {
                if (!process.HasExited)
                {
                    // A dialog or box that a test left open is killed and waited for before the
                    // folder and the ini are removed.
                    process.Kill();
                    process.WaitForExit();
                }
            }
            Directory.Delete(m_Dir, true);
            File.Delete(Ini);
        }

        private Process Start(string fileName, string args)
        {
            // Relative input names such as a.mot resolve against m_Dir, where the dumps are also
            // written.
            Process process = Process.Start(new ProcessStartInfo(fileName, args) { UseShellExecute = false, WorkingDirectory = m_Dir });
            m_Started.Add(process);
            return process;
        }

        private Process StartLmDump(string files)
        {
            return Start("mono", "\"" + Exe + "\" " + files);
        }

        private static int ExitCode(Process process)
        {
            // A process still waiting on an unanswered window fails here after 30 seconds instead
            // of hanging the run.
            Assert.True(process.WaitForExit(30000));
            return process.ExitCode;
        }

        /// <summary>
        /// Waits until a window with the title is shown, gives it the focus, then types the keys.
        /// </summary>
        private void Type(string title, string keys)
        {
            // --sync makes search wait for a visible matching window, and the chain then focuses
            // it; timeout stops the wait after 20 seconds with a nonzero exit code.
            Assert.Equal(0, ExitCode(Start("timeout", "20 xdotool search --sync --onlyvisible --name \"" + title + "\" sleep 0.5 windowfocus")));
            Assert.Equal(0, ExitCode(Start("xdotool", "sleep 0.5 key " + keys)));
        }

        private string Read(string name)
        {
            return File.ReadAllText(Path.Combine(m_Dir, name));
        }

        [Fact]
        public void SeveralFilesAreDumpedWithTheSavedSettings()
        {
            File.WriteAllLines(Ini, new[] { "[Setting]", "TextOut=False", "UpperCase=False", "DefaultValue=--", "Blank=0" });
            File.WriteAllLines(Path.Combine(m_Dir, "b.hex"), new[] { ":020000021000EC", ":02001000AABB89", ":00000001FF" });

            Assert.Equal(0, ExitCode(StartLmDump("a.mot b.hex")));

            // Blank=0 prints no range line for the empty 0x1010–0x102F span, and DefaultValue
            // fills the empty bytes.
            Assert.Equal("00001000  -- -- 41 42 7e 7f -- -- -- -- -- -- -- -- -- --\n" +
                         "00001030  30 0a -- -- -- -- -- -- -- -- -- -- -- -- -- --\n", Read("a.mot.txt"));
            Assert.StartsWith("00010010  aa bb --", Read("b.hex.txt"));
        }

        [Fact]
        public void DialogSavesOnlyOnSetAndTheNextDumpFollows()
        {
            Process dialog = StartLmDump("");
            // Upper case off, then キャンセル.
            Type(Dialog, "Tab Tab space Tab Tab Tab Tab Return");
            Assert.Equal(0, ExitCode(dialog));
            Assert.Equal(0, ExitCode(StartLmDump("a.mot")));
            // Cancel saved nothing, so the dump keeps the default upper case.
            Assert.StartsWith("00001000  xx xx 41 42 7E 7F", Read("a.mot.txt"));

            dialog = StartLmDump("");
            // Upper case off, then 設定.
            Type(Dialog, "Tab Tab space Tab Tab Tab Return");
            Assert.Equal(0, ExitCode(dialog));
            // An existing output would bring up the overwrite question, so it is removed first.
            File.Delete(Path.Combine(m_Dir, "a.mot.txt"));
            Assert.Equal(0, ExitCode(StartLmDump("a.mot")));
            Assert.StartsWith("00001000  xx xx 41 42 7e 7f", Read("a.mot.txt"));
        }

        [Fact]
        public void BlankTextOfOtherThanTwoCharactersIsRefused()
        {
            StartLmDump("");
            // Blank text emptied, then 設定: an error box, and the dialog stays.
            Type(Dialog, "Tab Tab Tab BackSpace Tab Tab Return");
            Type(MessageBox, "Return");
            // The refused setting leaves no ini behind; the dialog is killed in Dispose.
            Assert.False(File.Exists(Ini));
        }

        [Fact]
        public void AnsweringNoToOverwriteKeepsTheFile()
        {
            File.WriteAllText(Path.Combine(m_Dir, "a.mot.txt"), "old");
            Process dump = StartLmDump("a.mot");
            // Tab moves to the second button, No; the run still ends with code 0.
            Type(MessageBox, "Tab Return");
            Assert.Equal(0, ExitCode(dump));
            Assert.Equal("old", Read("a.mot.txt"));
        }

        [Fact]
        public void ErrorStopsTheRunWithExitCodeOne()
        {
            File.WriteAllLines(Path.Combine(m_Dir, "bad.mot"), new[] { "S107100241427E7F67" });
            Process dump = StartLmDump("bad.mot a.mot");
            Type(MessageBox, "Return");
            Assert.Equal(1, ExitCode(dump));
            // The error on the first file ends the run, so a.mot, listed after it, is never
            // dumped.
            Assert.False(File.Exists(Path.Combine(m_Dir, "a.mot.txt")));
        }

        [Fact]
        public void SecondStartEndsWhileTheFirstRuns()
        {
            // The start script is looked up five folders above the test output folder.
            string start = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "lmdump");
            Process first = Start(start, "");
            // Only a Tab is sent: the call just waits until the first instance shows its dialog.
            Type(Dialog, "Tab");
            Assert.Equal(0, ExitCode(Start(start, "a.mot")));
            Assert.False(File.Exists(Path.Combine(m_Dir, "a.mot.txt")));
            Assert.False(first.HasExited);
        }
    }
}
