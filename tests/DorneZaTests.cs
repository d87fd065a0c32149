/*
 * Drives the main window through RunMain: its captions, ending Main with Exit or Escape, and the
 * restart button's confirmation box. SystemRoot is pointed at a chosen folder so that a Yes runs
 * the iisreset.exe under it, which marks its run by writing the log named in IISRESET_LOG.
 */
namespace BrameVo.DorneZa.Tests
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Xunit;

	public class DorneZaTests : FormDriver
	{
		/// <summary>
		/// Climbs four levels from the test output folder, so a base such as tests/bin/Debug/x/
		/// resolves to stubs/Windows beside tests.
		/// </summary>
		static readonly string stubRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Windows"));

		[Fact]
		public void MainOpensTheMainWindow()
		{
			RunMain(() =>
			{
				// The constructor reads the icon from the form's resources, so without it Main
				// shows its failure box instead and no window is found.
				DorneZa main = Find<DorneZa>();
				if (main == null)
					return false;
				Assert.Equal("BrameVo IIS Restarter", Child(main, "label1").Text);
				Assert.Equal("欢迎使用 BrameVo IIS 重启工具！", Child(main, "statusBar1").Text);
				Assert.Equal(new[] { "重启IIS(&R)", "关于(&A)", "退出(&E)" }, new[] { "btnRestart", "btnAbout", "btnExit" }.Select(name => Child(main, name).Text));
				return Click(main, "btnExit");
			});
			Assert.Empty(Application.OpenForms);
		}

		[Fact]
		public void EscapeEndsTheMessageLoop()
		{
			// ProcessDialogKey is protected, so it is reached by reflection; the step finishes
			// only when the form reports the key handled.
			MethodInfo processDialogKey = typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
			RunMain(() => Find<DorneZa>() != null && (bool)processDialogKey.Invoke(Find<DorneZa>(), new object[] { Keys.Escape }));
			Assert.Empty(Application.OpenForms);
		}

		[Fact]
		public void YesRunsIisreset()
		{
			string log = UseIisreset(stubRoot);
			RunMain(
				() => Click(Find<DorneZa>(), "btnRestart"),
				() => Answer("是否重启IIS?", DialogResult.Yes),
				() =>
				{
					Assert.Null(Find("重启IIS失败"));
					// The step repeats on each tick until the log appears, fails at once if the
					// error box shows, and times out after 20 seconds.
					return File.Exists(log);
				},
				CloseMain);
		}

		[Fact]
		public void NoStartsNothing()
		{
			string log = UseIisreset(stubRoot);
			DateTime answered = DateTime.MaxValue;
			RunMain(
				() => Click(Find<DorneZa>(), "btnRestart"),
				() =>
				{
					if (!Answer("是否重启IIS?", DialogResult.No))
						return false;
					answered = DateTime.Now;
					return true;
				},
				() => DateTime.Now > answered.AddSeconds(1),
				CloseMain);
			Assert.False(File.Exists(log));
		}

		[Fact]
		public void MissingIisresetShowsTheErrorBox()
		{
			// The temporary folder holds no System32/iisreset.exe.
			UseIisreset(Path.GetTempPath());
			// After the error box is dismissed the button is pressed again and answered No, so the
			// window must still respond.
			RunMain(
				() => Click(Find<DorneZa>(), "btnRestart"),
				() => Answer("是否重启IIS?", DialogResult.Yes),
				() => Answer("重启IIS失败", DialogResult.OK),
				() => Click(Find<DorneZa>(), "btnRestart"),
				() => Answer("是否重启IIS?", DialogResult.No),
				CloseMain);
		}

		/// <summary>
		/// Points SystemRoot at the given folder and returns the fresh log that the stand-in writes to.
		/// </summary>
		static string UseIisreset(string systemRoot)
		{
			// A new GUID folder per call keeps a log from an earlier test from satisfying
			// File.Exists; only the folder is created, never the file.
			string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "iisreset.log");
			Environment.SetEnvironmentVariable("SystemRoot", systemRoot);
			Environment.SetEnvironmentVariable("IISRESET_LOG", log);
			Directory.CreateDirectory(Path.GetDirectoryName(log));
			return log;
		}
	}
}
