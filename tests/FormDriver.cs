// All the tests share one screen and Application.OpenForms, so none may run beside another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BrameVo.DorneZa.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Xunit;

	/// <summary>
	/// Starts the program through IISRestarter.Main and drives its forms from a Windows Forms
	/// timer: each step runs on every tick until it returns true, then the next one starts.
	/// A step waits while a closed window still runs its modal loop, so that no window opens or
	/// closes inside a loop that is about to end.
	/// After a failed assertion or a step that does not finish in time, the windows are closed
	/// from the top one, so Main returns and the test fails instead of hanging.
	/// </summary>
	public abstract class FormDriver
	{
		static readonly MethodInfo main = typeof(IISRestarter).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
		static readonly List<Form> modals = new List<Form>();

		protected static void RunMain(params Func<bool>[] steps)
		{
			Exception failure = null;
			int next = 0;
			DateTime deadline = DateTime.Now.AddSeconds(20);
			using (Timer timer = new Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate
				{
					try
					{
						while (failure == null && next < steps.Length && Settled() && steps[next]())
							next++;
						if (failure == null && DateTime.Now > deadline)
							throw new TimeoutException(next < steps.Length ? "step " + next + " did not finish" : "Main did not return");
					}
					catch (Exception ex)
					{
						failure = ex;
					}
					if (failure != null && Settled() && Application.OpenForms.Count > 0)
						Application.OpenForms[Application.OpenForms.Count - 1].Close();
				};
				timer.Start();
				main.Invoke(null, null);
			}
			if (failure != null)
				throw failure;
			Assert.Equal(steps.Length, next);
		}

		static bool Settled()
		{
			modals.AddRange(Application.OpenForms.Cast<Form>().Where(form => form.Modal && !modals.Contains(form)));
			modals.RemoveAll(form => !form.Modal);
			return modals.TrueForAll(form => form.Visible && form.DialogResult == DialogResult.None);
		}

		protected static T Find<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible);
		}

		protected static Form Find(string text)
		{
			return Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && form.Text == text);
		}

		protected static Control Child(Form form, string name)
		{
			return form.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Posts the click, so that the tick returns before the click opens a modal window.
		/// </summary>
		protected static bool Click(Form form, string name)
		{
			if (form == null)
				return false;
			form.BeginInvoke((MethodInvoker)((Button)Child(form, name)).PerformClick);
			return true;
		}

		protected static bool Answer(string text, DialogResult result)
		{
			Form box = Find(text);
			if (box == null)
				return false;
			box.DialogResult = result;
			return true;
		}

		protected static bool CloseMain()
		{
			if (Application.OpenForms.Count != 1 || Find<DorneZa>() == null)
				return false;
			Find<DorneZa>().Close();
			return true;
		}
	}
}
