/*
 * Shows a list of running processes with their working-set sizes, the share of physical memory in
 * use, and a tray icon colored by that share, and trims every process's working set on demand or
 * on a timer. Refresh paths call DataView then GetMemoryUsage, so the tray tooltip DataView resets
 * is completed with the percentage. GetMemoryUsage stores the percentage in BefrMemUsage, which
 * btReduce_Click later compares against a fresh reading. The auto-optimization interval and the
 * run-at-startup entry live in the current user's registry hive, and a "-tray" argument starts the
 * program hidden with the timer running.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FreeMmr
{
	public partial class frmMain
	{
		/// <summary>
		/// Set by FormLoad when "-tray" was passed; tmrTrayStart_Tick reads it to decide whether to
		/// start auto-optimization.
		/// </summary>
		private bool TrayChk;
		public int SizeSort;
		private System.Drawing.Icon RedTray;
		private System.Drawing.Icon BlueTray;
		/// <summary>
		/// Last used-memory percentage as text, written by GetMemoryUsage and read by
		/// btReduce_Click as the "before" value.
		/// </summary>
		public string BefrMemUsage;
		public string AftrMemUsage;
		private System.Drawing.Icon YellowTray;
		private int TotalUsage;

		/// <summary>
		/// Called with -1 for both sizes, which asks Windows to flush the system file cache.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "SetSystemFileCacheSize", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool SetSystemFileCacheSize(long MinimumFileCacheSize, long MaximumFileCacheSize, int Flags);

		[DllImport("kernel32.dll", EntryPoint = "GetSystemFileCacheSize", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool GetSystemFileCacheSize(long MinimumFileCacheSize, long MaximumFileCacheSize, int Flags);

		/// <summary>
		/// Called with -1 for both sizes, which asks Windows to trim as much of the working set as
		/// it can.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool SetProcessWorkingSetSize(System.IntPtr procHandle, int min, int max);

		[DllImport("psapi.dll", EntryPoint = "EmptyWorkingSet", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern long EmptyWorkingSet(long hProcess);

		[DllImport("NTDLL.DLL", EntryPoint = "NtSetSystemInformation", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern long NtSetSystemInformation(long SystemInformationClass, long SystemInformation,
				long SystemInformationLength);

		public frmMain()
		{
			// Subscribed before InitializeComponent so the handler is in place before the form can
			// load.
			this.Load += this.frmMain_Load;
			TrayChk = false;
			
			InitializeComponent();
		}

		private void tmrRefresh_Tick(object sender, System.EventArgs e)
		{
			DataView();
			GetMemoryUsage();
			System.GC.Collect();
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			this.tmrSizeOver.Dispose();
			// Keeps the icons of the blue and yellow notify icons before those components are
			// disposed, so GetMemoryUsage can swap all three onto Tray.
			RedTray = this.Tray.Icon;
			BlueTray = this.TrayBlue.Icon;
			YellowTray = this.TrayYellow.Icon;
			TrayBlue.Dispose();
			TrayYellow.Dispose();

			try {

				FormLoad();

				SetSystemFileCacheSize(-1L, -1L, 0);
				SizeSort = 0;
			}
            catch (Exception)
            {
            }
		}

		public void SetProcessWorkingSetSize()
		{
			Process[] ProcessAll = Process.GetProcesses();
			
			// Each Process is disposed after its pass, whether or not trimming it threw.
			for (int i = 0; i < ProcessAll.Length; i++) {
				try {
					System.GC.Collect();
					System.GC.WaitForPendingFinalizers();
					// Removes as many pages as possible from each process's working set. Reading
					// Handle throws for processes this account cannot open; such a process is
					// skipped and the pass goes on with the next.
					EmptyWorkingSet((long)ProcessAll[i].Handle);
					SetProcessWorkingSetSize(ProcessAll[i].Handle, -1, -1);
					SetSystemFileCacheSize(-1L, -1L, 0);
				} catch (System.Exception) {
				}
				ProcessAll[i].Dispose();
			}
			
			ProcessAll = null;
		}

		private void DataView()
		{
			// Rebuilds the list from scratch on each call, so a process that has exited disappears
			// on the next refresh.
			lvProcess.Items.Clear();
			try {
				Process[] ProcessAll = Process.GetProcesses();
				foreach (Process perProcess in ProcessAll) {

					string[] item = {
					    perProcess.ProcessName,
					    SizeCapacity(perProcess.WorkingSet64)
					};
					ListViewItem lvitem = new ListViewItem(item);

					lvProcess.Items.Add(lvitem);
				}
			} catch (System.Exception) {
			}


			lvProcess.Sorting = SortOrder.Ascending;
			// Assigning the sorter sorts the rows by column 1, the size text.
			lvProcess.ListViewItemSorter = new ListViewItemComparer(1);
			// While hidden, the tooltip is reset here without a value; GetMemoryUsage, called next
			// by every refresh path, appends the percentage.
			if (!this.Visible)
				Tray.Text = "Total Memory Usage : ";
			GC.Collect();
		}

		private void btReduce_Click(object sender, System.EventArgs e)
		{
			this.SetProcessWorkingSetSize();
			double Percentage = My.MyProject.Computer.Info.TotalPhysicalMemory - My.MyProject.Computer.Info.AvailablePhysicalMemory;
			Percentage = System.Math.Round(Percentage / My.MyProject.Computer.Info.TotalPhysicalMemory * 100);
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
			// BefrMemUsage still holds the percentage from the last refresh; e.g. 75 before and 68
			// now gives "7% Optimized." If usage rose meanwhile the figure is negative.
			int MsgPercentage = (int)System.Math.Round(Conversions.ToDouble(BefrMemUsage) - Percentage);
			Interaction.MsgBox(Conversions.ToString(MsgPercentage) + "% Optimized.", MsgBoxStyle.OkOnly, null);
			DataView();
			// Refreshing here replaces BefrMemUsage with the post-optimization value.
			GetMemoryUsage();
			Percentage = 0;
			MsgPercentage = 0;
		}

		private void GetMemoryUsage()
		{
			double Percentage = My.MyProject.Computer.Info.TotalPhysicalMemory - My.MyProject.Computer.Info.AvailablePhysicalMemory;
			// E.g. 8 GB total with 2 GB available gives 6/8 = 75, which selects the yellow icon
			// below.
			TotalUsage = (int)System.Math.Round(Percentage / My.MyProject.Computer.Info.TotalPhysicalMemory * 100);
			BefrMemUsage = Conversions.ToString(TotalUsage);
			MemoryPb.Value = TotalUsage;
			lblPercent.Text = BefrMemUsage + " %";
			// Below 50 is blue, 50 to 79 is yellow, 80 and above is red.
			if (TotalUsage < 50) {
				Tray.Icon = BlueTray;
			} else if (TotalUsage < 80) {
				Tray.Icon = YellowTray;
			} else {
				Tray.Icon = RedTray;
			}
			if (!this.Visible)
				Tray.Text = "Total Memory Usage : " + lblPercent.Text;
		}

		public string SizeCapacity(long size)
		{
			string SizeCapacity;
			// Gives whole numbers two decimals, e.g. 2097152 bytes gives "2.00 MB", and pads other
			// short results to two decimals, e.g. 1572864 bytes rounds to "1.5", which gives "1.50 MB".
			if (System.Math.Round(size / 1048576d, 2) % 1 == 0) {
				SizeCapacity = System.Math.Round(size / 1048576d, 2).ToString("0.00") + " MB";
			} else if (System.Math.Round(size / 1048576d, 2).ToString().Length <= 3) {
				SizeCapacity = Conversions.ToString(System.Math.Round(size / 1048576d, 2)) + "0 MB";
			} else {
				// Results that already have two decimals, e.g. 1.23, are used as they are.
				SizeCapacity = Conversions.ToString(System.Math.Round(size / 1048576d, 2)) + " MB";
			}

			return SizeCapacity;
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			AutoReduce();
		}

		private void tmrAutoReduce_Tick(object sender, System.EventArgs e)
		{
			this.SetProcessWorkingSetSize();
			DataView();
			this.GetMemoryUsage();
			GC.Collect();
		}

		/// <summary>
		/// Clearing the box with null raises this event again with empty text, which the first
		/// check lets through without a second message.
		/// </summary>
		private void txtInterval_TextChanged(object sender, System.EventArgs e)
		{
			if (txtInterval.Text != "") {
				if (!Information.IsNumeric(txtInterval.Text)) {
					Interaction.MsgBox("Please enter numbers only.", MsgBoxStyle.Critical, "Error");
					txtInterval.Text = null;
				}
			}
		}

		private void btTray_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;
			Tray.Visible = true;
			Tray.Text = "Total Memory Usage : " + lblPercent.Text;
		}

		private void Tray_Click(object sender, System.EventArgs e)
		{
			this.Visible = true;
			Tray.Visible = false;
		}

		private void btStartup_Click(object sender, System.EventArgs e)
		{
			SetStartup();
			StartupChk();
		}

		private void SetStartup()
		{
			// VB comparison treats a missing value (null) as equal to "", so an absent entry
			// counts as off.
			if (Operators.ConditionalCompareObjectEqual(My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\Software\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Run", "FreeMmr", null), "", false)) {
				// The " -tray" argument makes FormLoad start the program hidden in the tray at
				// login.
				My.MyProject.Computer.Registry.SetValue("HKEY_CURRENT_USER\\Software\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Run", "FreeMmr", Application.ExecutablePath + " -tray");
				Interaction.MsgBox("Has been Turned on.", MsgBoxStyle.Information, "안내");
				btStartup.Text = "Turn off auto-run at startup";
			} else {
				Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);

				rk.DeleteValue("FreeMmr", true);
				Interaction.MsgBox("Has been turned off.", MsgBoxStyle.Information, "안내");
				btStartup.Text = "Turn on auto-run at startup";
			}
		}

		private void SaveInterval()
		{
			My.MyProject.Computer.Registry.SetValue("HKEY_CURRENT_USER\\Software\\\\PiPS\\\\FreeMmr", "Interval", txtInterval.Text);
		}

		private void LoadInterval()
		{
			// A missing value compares equal to "", so the default of one minute is used.
			if (Operators.ConditionalCompareObjectNotEqual(My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\Software\\\\PiPS\\\\FreeMmr", "Interval", null), "", false)) {
				txtInterval.Text = Conversions.ToString(My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\Software\\\\PiPS\\\\FreeMmr", "Interval", null));
			} else {
				txtInterval.Text = "1";
			}
		}

		private void StartupChk()
		{
			if (Operators.ConditionalCompareObjectEqual(My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\Software\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Run", "FreeMmr", null), "", false)) {
				btStartup.Text = "Turn on auto-run at startup";
			} else {
				btStartup.Text = "Turn off auto-run at startup";
			}
		}

		public void AutoReduce()
		{
			// The button text doubles as the on/off state: "Set" means the timer is stopped,
			// "Stop" means it runs.
			if (btOK.Text == "Set") {
				// The text is in minutes and the timer takes milliseconds, e.g. "1.5" gives 90000.
				if (txtInterval.Text == "" || System.Math.Round(Conversions.ToDouble(txtInterval.Text) * 60000d) < 1) {
					Interaction.MsgBox("Enter the optimization interval.", MsgBoxStyle.Critical, "Error");
					txtInterval.Text = null;
					txtInterval.Focus();
				} else {
					// The millisecond test is the tighter bound: anything above about 35791
					// minutes exceeds int.MaxValue, well below 86000.
					if (Conversions.ToDouble(txtInterval.Text) > 86000 | Conversions.ToDouble(txtInterval.Text) * 60000d > int.MaxValue) {
						Interaction.MsgBox("Optimization interval is too large.", MsgBoxStyle.Critical, "Error");
						txtInterval.Text = null;
						txtInterval.Focus();
					} else {
						if (txtInterval.Text != "0" | txtInterval.Text != "") {
							tmrAutoReduce.Interval = ((int)System.Math.Round(Conversions.ToDouble(txtInterval.Text) * 60000d));
							tmrAutoReduce.Enabled = true;
							txtInterval.Enabled = false;
							btOK.Text = "Stop";
							// The interval is persisted only when the timer is started
							// successfully.
							SaveInterval();
						}
					}
				}
			} else {
				btOK.Text = "Set";
				tmrAutoReduce.Enabled = false;
				txtInterval.Enabled = true;
			}
		}

		private void prockill()
		{
			try {
				// With no row selected this index throws, and the catch below makes the menu item
				// do nothing.
				string sName = lvProcess.SelectedItems[0].SubItems[0].Text;
				Process[] selPro = Process.GetProcessesByName(sName);
				// The process is killed only when exactly one running process has that name; zero
				// or several give the error message.
				if (selPro.Length == 1) {
					selPro[0].Kill();
					DataView();
					GetMemoryUsage();
				} else {
					MessageBox.Show(lvProcess.SelectedItems[0].SubItems[0].Text + "The process does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					DataView();
					GetMemoryUsage();
				}
			} catch (System.Exception) {
			}
		}

		private void tsmKill_Click(object sender, System.EventArgs e)
		{
			prockill();
		}

		private void tmrSizeOver_Tick(object sender, System.EventArgs e)
		{
			LimitChk();
		}

		private void LimitChk()
		{
		}

		private void FormLoad()
		{
			LoadInterval();
			string[] command = Environment.GetCommandLineArgs();
			for (int i = 0; i < command.Length; i++) {
				// The argument check ignores case; the first match hides the window, shows the
				// tray icon and skips the normal path.
				if (command[i].ToLower() == "-tray") {
					DataView();
					GetMemoryUsage();
					StartupChk();
					this.Hide();
					Tray.Visible = true;
					GC.Collect();
					TrayChk = true;
					return;
				}
			}
			DataView();
			GetMemoryUsage();
			StartupChk();
			GC.Collect();
		}

		private void tmrTrayStart_Tick(object sender, System.EventArgs e)
		{
			// Runs FormLoad again on the first tick after the form has loaded; in tray mode it
			// then starts auto-optimization with the interval LoadInterval restored.
			FormLoad();
			if (TrayChk) {
				AutoReduce();
			}

			// Disabling the timer makes this start-up sequence run only once.
			tmrTrayStart.Enabled = false;
		}

		/// <summary>
		/// Flips the sort direction between ascending and descending on each call.
		/// </summary>
		public void ListViewSort()
		{
			if (lvProcess.Sorting == SortOrder.Ascending) {
				lvProcess.Sorting = SortOrder.Descending;
			} else
			{
				lvProcess.Sorting = SortOrder.Ascending;
			}
		}

		private void tmrMeReduce_Tick(object sender, System.EventArgs e)
		{
			try {
				// No Interval is set in the designer, so this timer uses the WinForms default of
				// 100 ms and trims this program's own working set at that rate.
				SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
			} catch (System.Exception) {
			}
		}
	}
}
