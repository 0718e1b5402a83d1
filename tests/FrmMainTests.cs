/*
 * Drives the main window on the same kind of UI thread and through the same form instance the
 * program uses, then checks its process list, memory gauge, tray icon, optimization, timers,
 * registry settings and process killing. Most tests go through WithForm, which shows the shared
 * form and disposes it afterward. Message boxes are read and closed through Ui.Answer. Tests that
 * write the registry save the old value first and put it back with Restore, and helper processes
 * come from StartSleeper.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;
using Xunit;

namespace FreeMmr.Tests
{
	public class FrmMainTests
	{
		// The key paths as the program spells them.
		private const string IntervalKey = "HKEY_CURRENT_USER\\Software\\\\PiPS\\\\FreeMmr";
		private const string RunKey = "HKEY_CURRENT_USER\\Software\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Run";

		/// <summary>Shows the main window as the program does, runs test on it, then closes it.</summary>
		private static void WithForm(Action<frmMain> test)
		{
			Ui.Run(() => {
				// MyForms builds a new frmMain whenever the stored one is null or disposed, so the
				// Dispose below makes the next test get a fresh window.
				frmMain form = My.MyProject.Forms.frmMain;
				form.Show();
				try {
					test(form);
				} finally {
					form.Dispose();
				}
			});
		}

		private static int RamLoad()
		{
			ComputerInfo info = new ComputerInfo();
			// Percent of physical memory in use, rounded: with 8 GB total and 2 GB available, 6/8
			// × 100 gives 75.
			return (int)Math.Round((double)(info.TotalPhysicalMemory - info.AvailablePhysicalMemory) / info.TotalPhysicalMemory * 100);
		}

		private static double[] Sizes(frmMain form)
		{
			// Reads the memory column in display order, dropping the " MB" suffix; a cell that is
			// not a number makes Parse throw and fails the test.
			return form.lvProcess.Items.Cast<ListViewItem>().Select(i => double.Parse(i.SubItems[1].Text.Replace(" MB", ""))).ToArray();
		}

		private static void Restore(string key, string name, object value)
		{
			if (value != null) {
				Registry.SetValue(key, name, value);
			} else if (Registry.GetValue(key, name, null) != null) {
				// SetValue and GetValue take the full path with its hive, but OpenSubKey needs it
				// relative to HKEY_CURRENT_USER with single separators, so the prefix is cut and
				// doubled backslashes are collapsed.
				Registry.CurrentUser.OpenSubKey(key.Substring("HKEY_CURRENT_USER\\".Length).Replace("\\\\", "\\"), true).DeleteValue(name);
			}
		}

		/// <summary>Starts a process that sleeps under a name of its own.</summary>
		private static Process StartSleeper(string name)
		{
			// Copying the sleep binary under the given name makes the process show up in the list
			// with that name; the copy is reused if it already exists.
			string path = Path.Combine(Path.GetTempPath(), name);
			if (!File.Exists(path))
				File.Copy("/bin/sleep", path);
			return Process.Start(path, "60");
		}

		[Fact]
		public void StartListsProcessesByMemoryAndShowsTheLoad()
		{
			WithForm(form => {
				string me = Process.GetCurrentProcess().ProcessName;
				Assert.Contains(form.lvProcess.Items.Cast<ListViewItem>(), i => i.Text == me && i.SubItems[1].Text.EndsWith(" MB"));
				double[] sizes = Sizes(form);
				// A freshly started window lists processes in ascending memory order.
				Assert.Equal(sizes.OrderBy(s => s), sizes);
				// Memory use moves between the form's reading and this one, so one point either
				// way is allowed.
				Assert.InRange(form.MemoryPb.Value, RamLoad() - 1, RamLoad() + 1);
				Assert.Equal(form.MemoryPb.Value + " %", form.lblPercent.Text);
				Assert.Equal(form.MemoryPb.Value.ToString(), form.BefrMemUsage);
			});
		}

		[Fact]
		public void ListViewSortFlipsTheOrder()
		{
			WithForm(form => {
				// The list starts ascending, so the first call gives descending and the second
				// brings back ascending.
				form.ListViewSort();
				double[] sizes = Sizes(form);
				Assert.Equal(sizes.OrderByDescending(s => s), sizes);
				form.ListViewSort();
				sizes = Sizes(form);
				Assert.Equal(sizes.OrderBy(s => s), sizes);
			});
		}

		[Fact]
		public void SizeCapacityGivesTwoDecimals()
		{
			Ui.Run(() => {
				using (frmMain form = new frmMain()) {
					Assert.Equal("2.00 MB", form.SizeCapacity(2097152));
					Assert.Equal("100.00 MB", form.SizeCapacity(104857600));
					Assert.Equal("0.00 MB", form.SizeCapacity(0));
					// Bytes are divided by 1048576: 1572864 / 1048576 = 1.5, shown as "1.50 MB".
					Assert.Equal("1.50 MB", form.SizeCapacity(1572864));
				}
			});
		}

		[Fact]
		public void TrayHidesTheWindowAndItsClickBringsItBack()
		{
			WithForm(form => {
				form.btTray.PerformClick();
				Assert.False(form.Visible);
				Assert.True(form.Tray.Visible);
				Assert.Equal("Total Memory Usage : " + form.lblPercent.Text, form.Tray.Text);
				// Expected icon colour by load band: under 50 blue, under 80 yellow, otherwise
				// red, sampled at pixel (8, 8).
				Color band = form.MemoryPb.Value < 50 ? Color.Blue : form.MemoryPb.Value < 80 ? Color.Yellow : Color.Red;
				Assert.Equal(band.ToArgb(), form.Tray.Icon.ToBitmap().GetPixel(8, 8).ToArgb());
				// NotifyIcon has no public way to raise a click, so its protected OnClick is
				// called by reflection.
				typeof(NotifyIcon).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Tray, new object[] { EventArgs.Empty });
				Assert.True(form.Visible);
				Assert.False(form.Tray.Visible);
			});
		}

		[Fact]
		public void OptimizeShowsTheGainAndRefreshes()
		{
			WithForm(form => {
				int before = int.Parse(form.BefrMemUsage);
				// Emptying the list first shows that optimizing fills it again.
				form.lvProcess.Items.Clear();
				string message = Ui.Answer(form.btReduce.PerformClick);
				// The gain is the old load minus the new one: 70 before and 62 after gives "8%
				// Optimized.".
				Assert.Equal((before - int.Parse(form.BefrMemUsage)) + "% Optimized.", message);
				Assert.NotEmpty(form.lvProcess.Items);
				Assert.Equal(form.BefrMemUsage + " %", form.lblPercent.Text);
			});
		}

		[Fact]
		public void SelfTrimReachesTheWindowsCall()
		{
			WithForm(form => {
				Assert.True(form.tmrMeReduce.Enabled);
				MethodInfo trim = typeof(frmMain).GetMethod("SetProcessWorkingSetSize", BindingFlags.NonPublic | BindingFlags.Static);
				// With -1 for both sizes, the Windows call trims the working set as far as it can;
				// it returns true on success.
				Assert.True((bool)trim.Invoke(null, new object[] { Process.GetCurrentProcess().Handle, -1, -1 }));
			});
		}

		[Fact]
		public void AutoOptimizationSetSavesTheIntervalAndStopEndsIt()
		{
			object saved = Registry.GetValue(IntervalKey, "Interval", null);
			try {
				WithForm(form => {
					form.txtInterval.Text = "5";
					form.btOK.PerformClick();
					// The interval is in minutes, so 5 becomes 5 × 60000 = 300000 ms.
					Assert.Equal(300000, form.tmrAutoReduce.Interval);
					Assert.True(form.tmrAutoReduce.Enabled);
					Assert.False(form.txtInterval.Enabled);
					Assert.Equal("Stop", form.btOK.Text);
					form.btOK.PerformClick();
					Assert.False(form.tmrAutoReduce.Enabled);
					Assert.True(form.txtInterval.Enabled);
					Assert.Equal("Set", form.btOK.Text);
				});
				// A new window reads the interval back from the registry, which shows that Set
				// saved it.
				WithForm(form => Assert.Equal("5", form.txtInterval.Text));
			} finally {
				Restore(IntervalKey, "Interval", saved);
			}
		}

		[Fact]
		public void AutoOptimizationRefusesBadIntervals()
		{
			WithForm(form => {
				form.txtInterval.Text = "";
				Assert.Equal("Enter the optimization interval.", Ui.Answer(form.btOK.PerformClick));
				form.txtInterval.Text = "35792";
				// 35792 × 60000 = 2,147,520,000 is above int.MaxValue, while 35791 × 60000 =
				// 2,147,460,000 is below it.
				Assert.Equal("Optimization interval is too large.", Ui.Answer(form.btOK.PerformClick));
				// Typing letters is caught when the text changes, and the text is then cleared.
				Assert.Equal("Please enter numbers only.", Ui.Answer(() => form.txtInterval.Text = "abc"));
				Assert.Equal("", form.txtInterval.Text);
				Assert.False(form.tmrAutoReduce.Enabled);
				Assert.Equal("Set", form.btOK.Text);
			});
		}

		[Fact]
		public void AutoRunTurnsOnAndOffInOneRun()
		{
			object saved = Registry.GetValue(RunKey, "FreeMmr", null);
			try {
				// Removing any existing entry makes the first click turn auto-run on.
				Restore(RunKey, "FreeMmr", null);
				WithForm(form => {
					Assert.Equal("Has been Turned on.", Ui.Answer(form.btStartup.PerformClick));
					Assert.Equal(Application.ExecutablePath + " -tray", Registry.GetValue(RunKey, "FreeMmr", null));
					Assert.Equal("Turn off auto-run at startup", form.btStartup.Text);
					Assert.Equal("Has been turned off.", Ui.Answer(form.btStartup.PerformClick));
					Assert.Null(Registry.GetValue(RunKey, "FreeMmr", null));
					Assert.Equal("Turn on auto-run at startup", form.btStartup.Text);
				});
			} finally {
				Restore(RunKey, "FreeMmr", saved);
			}
		}

		[Fact]
		public void TrayStartRunsAutoOptimizationWithTheSavedInterval()
		{
			// The program in its own process, with a home and so a registry of its own that nothing else writes.
			string home = Path.Combine(Path.GetTempPath(), "fmmr-home-" + Guid.NewGuid());
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FreeMmr.exe") + "\" -tray");
			start.UseShellExecute = false;
			start.EnvironmentVariables["HOME"] = home;
			using (Process program = Process.Start(start)) {
				try {
					// Only AutoReduce's SaveInterval writes the Interval; LoadInterval's default is 1.
					string saved = null;
					for (int i = 0; i < 100 && saved == null; i++) {
						Thread.Sleep(200);
						// Waits up to 100 × 200 ms, which is 20 seconds, for a values.xml under
						// the private home that holds an Interval.
						saved = Directory.Exists(home) ? Directory.GetFiles(home, "values.xml", SearchOption.AllDirectories).Select(File.ReadAllText).FirstOrDefault(v => v.Contains("Interval")) : null;
					}
					Assert.NotNull(saved);
					// A saved value of 1 matches LoadInterval's default.
					Assert.Contains(">1<", saved);
					Assert.False(program.HasExited);
				} finally {
					program.Kill();
					Directory.Delete(home, true);
				}
			}
		}

		[Fact]
		public void KillEndsTheSelectedProcess()
		{
			Process child = StartSleeper("fmmrkill");
			WithForm(form => {
				// Single also checks that exactly one row has the sleeper's name.
				form.lvProcess.Items.Cast<ListViewItem>().Single(i => i.Text == "fmmrkill").Selected = true;
				// A successful kill opens no message box.
				Assert.Null(Ui.Answer(form.lvProcess.ContextMenuStrip.Items["tsmKill"].PerformClick));
				Assert.True(child.WaitForExit(5000));
				Assert.DoesNotContain(form.lvProcess.Items.Cast<ListViewItem>(), i => i.Text == "fmmrkill");
			});
		}

		[Fact]
		public void KillRefusesSharedNamesAndNoSelection()
		{
			Process first = StartSleeper("fmmrtwin");
			Process second = StartSleeper("fmmrtwin");
			try {
				WithForm(form => {
					Assert.Null(Ui.Answer(form.lvProcess.ContextMenuStrip.Items["tsmKill"].PerformClick));
					form.lvProcess.Items.Cast<ListViewItem>().First(i => i.Text == "fmmrtwin").Selected = true;
					// With two processes of the same name, the message is the name joined directly
					// to the text, and neither process is ended.
					Assert.Equal("fmmrtwinThe process does not exist.", Ui.Answer(form.lvProcess.ContextMenuStrip.Items["tsmKill"].PerformClick));
					Assert.False(first.HasExited);
					Assert.False(second.HasExited);
				});
			} finally {
				first.Kill();
				second.Kill();
			}
		}
	}
}
