using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ALVAZA.Tests
{
	/// <summary>
	/// Drives the program's windows as a user would: a menu item found by its text, a button by its name,
	/// and a wait that keeps the message loop running.
	/// </summary>
	static class Forms
	{
		public static MenuItem Item(Menu tobjMenu, string tstrText)
		{
			foreach (MenuItem lobjItem in tobjMenu.MenuItems)
			{
				MenuItem lobjFound = lobjItem.Text == tstrText ? lobjItem : Item(lobjItem, tstrText);
				if (lobjFound != null) return lobjFound;
			}
			return null;
		}

		public static void Click(Control tobjIn, string tstrButton)
		{
			((Button)tobjIn.Controls.Find(tstrButton, true)[0]).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Acts on the first open form that matches, once the message loop shows it.</summary>
		public static void WhenShown(Func<Form, bool> tfnWhich, Action<Form> tfnAct)
		{
			System.Windows.Forms.Timer lobjTimer = new System.Windows.Forms.Timer { Interval = 50 };
			lobjTimer.Tick += (s, e) =>
			{
				Form lobjForm = Application.OpenForms.Cast<Form>().FirstOrDefault(tfnWhich);
				if (lobjForm == null) return;
				lobjTimer.Dispose();
				tfnAct(lobjForm);
			};
			lobjTimer.Start();
		}

		public static void Wait(Func<bool> tfnDone)
		{
			for (int i = 0; i < 300 && !tfnDone(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Application.DoEvents();
			Assert.True(tfnDone());
		}
	}
}
