using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FreeMmr.Tests
{
	/// <summary>Runs test code on one UI thread with its own message loop, as the program runs.</summary>
	static class Ui
	{
		private static readonly Control host;

		static Ui()
		{
			ManualResetEvent ready = new ManualResetEvent(false);
			Control c = null;
			Thread t = new Thread(() => {
				c = new Control();
				c.CreateControl();
				ready.Set();
				Application.Run();
			});
			t.IsBackground = true;
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			ready.WaitOne();
			host = c;
		}

		public static void Run(Action action)
		{
			host.Invoke(action);
		}

		/// <summary>Does action and returns the text of the message box it opened (null for none), closing it.</summary>
		public static string Answer(Action action)
		{
			string text = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += (s, e) => {
				foreach (Form f in Application.OpenForms) {
					FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (field != null) {
						text = (string)field.GetValue(f);
						timer.Stop();
						f.Close();
						return;
					}
				}
			};
			timer.Start();
			try {
				action();
			} finally {
				timer.Dispose();
			}
			return text;
		}
	}
}
