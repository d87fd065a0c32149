/*
 * Checks the About dialog opened by the main window's btnAbout, through RunMain steps that are
 * retried on each timer tick until they return true. One test compares the dialog's contents with
 * the program assembly and closes it with OK; the other checks the system information window that
 * the dialog opens.
 */
namespace BrameVo.DorneZa.Tests
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;
	using BrameVo.DorneZa.AboutMe;
	using Xunit;

	public class AboutTests : FormDriver
	{
		// Application.ProductName and ProductVersion, as the program's own code reads them.
		static readonly Assembly program = typeof(DorneZa).Assembly;
		/// <summary>
		/// If the assembly lacks either attribute the lookup gives null, and every test in this
		/// class fails when the type initializes.
		/// </summary>
		static readonly string productName = program.GetCustomAttribute<AssemblyProductAttribute>().Product;
		static readonly string productVersion = program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;

		[Fact]
		public void AboutShowsTheProductAndClosesWithOK()
		{
			About about = null;
			RunMain(
				() => Click(Find<DorneZa>(), "btnAbout"),
				() =>
				{
					about = Find<About>();
					if (about == null)
						return false;
					Assert.Equal(productName, Child(about, "lblProgramTittle").Text);
					Assert.Equal(productVersion, Child(about, "lblProgramVersion").Text);
					Assert.NotNull(((PictureBox)Child(about, "picBoxProductInfor")).Image);
					LinkLabel links = (LinkLabel)Child(about, "hypLinks");
					Assert.Equal(2, links.Links.Count);
					Assert.Equal("http://www.cnblogs.com/devone", links.Links[0].LinkData);
					// Each link range must start where its text sits in the label, or the
					// clickable area would not cover the shown text.
					Assert.Equal(links.Text.IndexOf("www.cnblogs.com/devone"), links.Links[0].Start);
					Assert.StartsWith("mailto:devone@", (string)links.Links[1].LinkData);
					Assert.Equal(links.Text.IndexOf("devone@"), links.Links[1].Start);
					Assert.StartsWith("许可协议\r\n", Child(about, "txtPublicInformation").Text);
					return Click(about, "btnOK");
				},
				// btnAbout_Click disposes the dialog once ShowDialog returns.
				() => about.IsDisposed,
				CloseMain);
		}

		[Fact]
		public void SystemInformationListsOneItemALine()
		{
			RunMain(
				() => Click(Find<DorneZa>(), "btnAbout"),
				() => Click(Find<About>(), "btnSystemInfor"),
				() =>
				{
					// The window is matched by its caption, since no type for it is used here.
					Form info = Find("系统信息");
					if (info == null)
						return false;
					string text = Child(info, "txtSystemInfor").Text;
					// Items are written as Name=value plus CRLF, so MachineName must open the text
					// and any later item sits between two line breaks.
					Assert.StartsWith("MachineName=" + Environment.MachineName + "\r\n", text);
					Assert.Contains("\r\nProductName=" + productName + "\r\n", text);
					Assert.Contains("\r\n系统堆栈信息=", text);
					// The next step waits until this window is gone before pressing OK on About.
					info.Close();
					return true;
				},
				() => Find("系统信息") == null && Click(Find<About>(), "btnOK"),
				CloseMain);
		}
	}
}
