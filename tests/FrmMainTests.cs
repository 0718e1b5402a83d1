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
		/// <summary>Shows the main window as the program does, runs test on it, then closes it.</summary>
		private static void WithForm(Action<frmMain> test)
		{
			Ui.Run(() => {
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
			return (int)Math.Round((double)(info.TotalPhysicalMemory - info.AvailablePhysicalMemory) / info.TotalPhysicalMemory * 100);
		}

		private static double[] Sizes(frmMain form)
		{
			return form.lvProcess.Items.Cast<ListViewItem>().Select(i => double.Parse(i.SubItems[1].Text.Replace(" MB", ""))).ToArray();
		}

		[Fact]
		public void StartListsProcessesByMemoryAndShowsTheLoad()
		{
			WithForm(form => {
				string me = Process.GetCurrentProcess().ProcessName;
				Assert.Contains(form.lvProcess.Items.Cast<ListViewItem>(), i => i.Text == me && i.SubItems[1].Text.EndsWith(" MB"));
				double[] sizes = Sizes(form);
				Assert.Equal(sizes.OrderBy(s => s), sizes);
				Assert.InRange(form.MemoryPb.Value, RamLoad() - 1, RamLoad() + 1);
				Assert.Equal(form.MemoryPb.Value + " %", form.lblPercent.Text);
				Assert.Equal(form.MemoryPb.Value.ToString(), form.BefrMemUsage);
			});
		}

		[Fact]
		public void ListViewSortFlipsTheOrder()
		{
			WithForm(form => {
				form.ListViewSort();
				double[] sizes = Sizes(form);
				Assert.Equal(sizes.OrderByDescending(s => s), sizes);
				form.ListViewSort();
				sizes = Sizes(form);
				Assert.Equal(sizes.OrderBy(s => s), sizes);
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
				Color band = form.MemoryPb.Value < 50 ? Color.Blue : form.MemoryPb.Value < 80 ? Color.Yellow : Color.Red;
				Assert.Equal(band.ToArgb(), form.Tray.Icon.ToBitmap().GetPixel(8, 8).ToArgb());
				typeof(NotifyIcon).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Tray, new object[] { EventArgs.Empty });
				Assert.True(form.Visible);
				Assert.False(form.Tray.Visible);
			});
		}

	}
}
