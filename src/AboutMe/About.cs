/*
 * Shows a fixed-size modal dialog with the program name and version, contact links, a licence text
 * and a button that opens a second window of environment and application details. The constructor
 * only builds the controls. The Load handler then fills in the name, version, link text and
 * licence, so those labels hold placeholder text until the form is shown. Clicking a link hands
 * that link's stored target to the shell. The system-information window is built in code on each
 * click, filled from generateSystemInfor, shown modally and disposed once it closes.
 */
namespace BrameVo.DorneZa.AboutMe
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Resources;
	using System.Text;

	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblAnnouncement;
		private System.Windows.Forms.PictureBox picBoxProductInfor;
		private System.Windows.Forms.Label lblProgramTittle;
		private System.Windows.Forms.GroupBox grpAnnounce;
		private System.Windows.Forms.Label lblProgramVersion;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnSystemInfor;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtPublicInformation;
		private System.Windows.Forms.LinkLabel hypLinks;
		/// <summary>
		/// The form sets HelpButton, so the user can click the title-bar help button and then a
		/// control to see the string registered for it here; lblAnnouncement has its popup turned
		/// off.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public About()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(About));
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblProgramVersion = new System.Windows.Forms.Label();
			this.lblProgramTittle = new System.Windows.Forms.Label();
			this.picBoxProductInfor = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblAnnouncement = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.grpAnnounce = new System.Windows.Forms.GroupBox();
			this.hypLinks = new System.Windows.Forms.LinkLabel();
			this.btnSystemInfor = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtPublicInformation = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.grpAnnounce.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this.lblProgramVersion);
			this.panel2.Controls.Add(this.lblProgramTittle);
			this.helpProvider1.SetHelpString(this.panel2, "本工具的相关信息");
			this.panel2.Location = new System.Drawing.Point(81, 3);
			this.panel2.Name = "panel2";
			this.helpProvider1.SetShowHelp(this.panel2, true);
			this.panel2.Size = new System.Drawing.Size(120, 69);
			this.panel2.TabIndex = 8;
			// 
			// lblProgramVersion
			// 
			this.lblProgramVersion.AutoSize = true;
			this.lblProgramVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.helpProvider1.SetHelpString(this.lblProgramVersion, "程序版本号");
			this.lblProgramVersion.Location = new System.Drawing.Point(3, 39);
			this.lblProgramVersion.Name = "lblProgramVersion";
			this.helpProvider1.SetShowHelp(this.lblProgramVersion, true);
			this.lblProgramVersion.Size = new System.Drawing.Size(98, 16);
			this.lblProgramVersion.TabIndex = 1;
			this.lblProgramVersion.Text = "lblProgramVersion";
			// 
			// lblProgramTittle
			// 
			this.lblProgramTittle.AutoSize = true;
			this.lblProgramTittle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.helpProvider1.SetHelpString(this.lblProgramTittle, "程序名");
			this.lblProgramTittle.Location = new System.Drawing.Point(3, 9);
			this.lblProgramTittle.Name = "lblProgramTittle";
			this.helpProvider1.SetShowHelp(this.lblProgramTittle, true);
			this.lblProgramTittle.Size = new System.Drawing.Size(84, 16);
			this.lblProgramTittle.TabIndex = 0;
			this.lblProgramTittle.Text = "lblProgramTittle";
			// 
			// picBoxProductInfor
			// 
			this.picBoxProductInfor.BackColor = System.Drawing.Color.Transparent;
			this.picBoxProductInfor.Image = ((System.Drawing.Image)(resources.GetObject("picBoxProductInfor.Image")));
			this.picBoxProductInfor.Location = new System.Drawing.Point(6, 3);
			this.picBoxProductInfor.Name = "picBoxProductInfor";
			this.picBoxProductInfor.Size = new System.Drawing.Size(70, 70);
			this.picBoxProductInfor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picBoxProductInfor.TabIndex = 7;
			this.picBoxProductInfor.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lblAnnouncement);
			this.helpProvider1.SetHelpString(this.panel1, "软件授权许可");
			this.panel1.Location = new System.Drawing.Point(3, 267);
			this.panel1.Name = "panel1";
			this.helpProvider1.SetShowHelp(this.panel1, true);
			this.panel1.Size = new System.Drawing.Size(354, 57);
			this.panel1.TabIndex = 6;
			// 
			// lblAnnouncement
			// 
			this.lblAnnouncement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.helpProvider1.SetHelpString(this.lblAnnouncement, "软件授权许可");
			this.lblAnnouncement.Location = new System.Drawing.Point(6, 3);
			this.lblAnnouncement.Name = "lblAnnouncement";
			this.helpProvider1.SetShowHelp(this.lblAnnouncement, false);
			this.lblAnnouncement.Size = new System.Drawing.Size(342, 48);
			this.lblAnnouncement.TabIndex = 0;
			this.lblAnnouncement.Text = "警告: 本计算机程序受版权法和国际条约保护。如未经授权而擅自复制或传播本程序(或其中任何部分)，将受到严厉的民事及刑事制裁，并将在法律许可的范围内受到最" +
				"大程度的起诉。";
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.btnOK, "确认并返回");
			this.btnOK.Location = new System.Drawing.Point(360, 297);
			this.btnOK.Name = "btnOK";
			this.helpProvider1.SetShowHelp(this.btnOK, true);
			this.btnOK.Size = new System.Drawing.Size(114, 27);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// grpAnnounce
			// 
			this.grpAnnounce.Controls.Add(this.hypLinks);
			this.grpAnnounce.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.grpAnnounce, "工具开发者的联系方式");
			this.grpAnnounce.Location = new System.Drawing.Point(222, 0);
			this.grpAnnounce.Name = "grpAnnounce";
			this.helpProvider1.SetShowHelp(this.grpAnnounce, true);
			this.grpAnnounce.Size = new System.Drawing.Size(252, 75);
			this.grpAnnounce.TabIndex = 10;
			this.grpAnnounce.TabStop = false;
			this.grpAnnounce.Text = "同我联系";
			// 
			// hypLinks
			// 
			this.hypLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hypLinks.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.hypLinks, "工具开发者的联系方式");
			this.hypLinks.Location = new System.Drawing.Point(3, 16);
			this.hypLinks.Name = "hypLinks";
			this.helpProvider1.SetShowHelp(this.hypLinks, true);
			this.hypLinks.Size = new System.Drawing.Size(246, 56);
			this.hypLinks.TabIndex = 1;
			this.hypLinks.TabStop = true;
			this.hypLinks.Text = "hypLinks";
			this.hypLinks.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.hypLinks_LinkClicked);
			// 
			// btnSystemInfor
			// 
			this.btnSystemInfor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpProvider1.SetHelpString(this.btnSystemInfor, "显示系统信息");
			this.btnSystemInfor.Location = new System.Drawing.Point(360, 267);
			this.btnSystemInfor.Name = "btnSystemInfor";
			this.helpProvider1.SetShowHelp(this.btnSystemInfor, true);
			this.btnSystemInfor.Size = new System.Drawing.Size(114, 27);
			this.btnSystemInfor.TabIndex = 11;
			this.btnSystemInfor.Text = "系统信息";
			this.btnSystemInfor.Click += new System.EventHandler(this.btnSystemInfor_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.txtPublicInformation);
			this.helpProvider1.SetHelpString(this.panel3, "软件授权许可");
			this.panel3.Location = new System.Drawing.Point(3, 78);
			this.panel3.Name = "panel3";
			this.helpProvider1.SetShowHelp(this.panel3, true);
			this.panel3.Size = new System.Drawing.Size(471, 186);
			this.panel3.TabIndex = 12;
			// 
			// txtPublicInformation
			// 
			this.txtPublicInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPublicInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider1.SetHelpString(this.txtPublicInformation, "软件授权许可");
			this.txtPublicInformation.Location = new System.Drawing.Point(0, 0);
			this.txtPublicInformation.Multiline = true;
			this.txtPublicInformation.Name = "txtPublicInformation";
			this.txtPublicInformation.ReadOnly = true;
			this.txtPublicInformation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.helpProvider1.SetShowHelp(this.txtPublicInformation, true);
			this.txtPublicInformation.Size = new System.Drawing.Size(471, 186);
			this.txtPublicInformation.TabIndex = 0;
			this.txtPublicInformation.Text = "";
			// 
			// About
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(477, 328);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.btnSystemInfor);
			this.Controls.Add(this.grpAnnounce);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.picBoxProductInfor);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "关于";
			this.Load += new System.EventHandler(this.About_Load);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.grpAnnounce.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs once before the form first appears; the name and version come from the
		/// application's assembly attributes.
		/// </summary>
		private void About_Load(object sender, System.EventArgs e)
		{
			lblProgramVersion.Text = Application.ProductVersion ;
			lblProgramTittle.Text = Application.ProductName ;

			hypLinks.Text = "            Homepage: www.cnblogs.com/devone";
			hypLinks.Text +=  "\r\n" ;
			hypLinks.Text += "            E-Mail    : devone@m.example";
			hypLinks.Text +=  "\r\n" ;
			hypLinks.Text +=  "            MSN       : devoneZH@chat.example" ;
			hypLinks.Text +=  "\r\n" ;
			hypLinks.Text +=  "            QQ         : 12345678" ;

			// Offsets count characters in the Text built above. The first link starts at 22, after
			// twelve spaces and the ten characters of the homepage label, so changing the padding
			// or a label moves the clickable range and these numbers must be recounted.
			hypLinks.Links.Add(22, 24, "http://www.cnblogs.com/devone");
			// The start, 70, is the 44 characters of the first line, its two-character line break,
			// and the twelve spaces and twelve-character label that open the second line.
			hypLinks.Links.Add(70, 17, "mailto:devone@post.example?subject=你好!&body=关于VSS信息清除工具");

			txtPublicInformation.Text = ShowLicence();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close (); 
		}

		private void btnSystemInfor_Click(object sender, System.EventArgs e)
		{
			// The window is built in code on every click rather than kept in a field, so each
			// opening starts with fresh values.
			Form systemInfor = new Form();
			GroupBox grp = new GroupBox();
			TextBox txt = new TextBox();

			systemInfor.SuspendLayout();
			grp.SuspendLayout();

			//
			//grp
			//
			grp.Controls.Add(txt);
			grp.Dock = DockStyle.Fill;
			grp.FlatStyle = FlatStyle.System;
			grp.Location = new Point(0, 0);
			grp.Name = "grpSystemInfor";
			grp.Size = new Size(556, 407);
			grp.TabIndex = 0;
			grp.TabStop = false;
			grp.Text = "系统信息";

			//
			//txtSystemInfor
			//
			txt.Dock = DockStyle.Fill;
			txt.Location = new Point(3, 16);
			txt.Multiline = true;
			txt.Name = "txtSystemInfor";
			txt.ReadOnly = true;
			txt.ScrollBars = ScrollBars.Vertical;
			txt.Size = new Size(550, 388);
			txt.TabIndex = 0;
			txt.Text = "txtSystemInfor";

			//
			//systemInfor
			//
			systemInfor.AutoScaleBaseSize = new Size(5, 13);
			systemInfor.ClientSize = new Size(556, 407);
			systemInfor.Controls.Add(grp);
			systemInfor.MaximizeBox = false;
			systemInfor.MinimizeBox = false;
			systemInfor.Name = "SystemInfor";
			systemInfor.ShowInTaskbar = false;
			systemInfor.StartPosition = FormStartPosition.CenterScreen;
			systemInfor.Text = "系统信息";

			grp.ResumeLayout(false);
			systemInfor.ResumeLayout(false);

			// Replaces the placeholder text just before showing, so the values reflect the moment
			// of the click.
			txt.Text = generateSystemInfor() ; 
			
			// Blocks until the user closes the window; passing this makes the About dialog its
			// owner.
			systemInfor.ShowDialog(this);

			// A form shown with ShowDialog is only hidden when closed, so it is released here.
			systemInfor.Dispose();
		}


		/// <summary>
		/// Returns one name=value line per item, each ended by a carriage return and line feed so
		/// the multiline box breaks them. The Environment group comes first, then the Application
		/// group, then two blank lines and the stack trace.
		/// </summary>
		private string generateSystemInfor()
		{
			StringBuilder result = new StringBuilder(); 

			//
			//Environment
			//
			result.Append("MachineName=");
			result.Append(Environment.MachineName);	//获取该本地计算机的 NetBIOS 名称
			result.Append("\r\n");

			result.Append("CurrentDirectory=");
			result.Append(Environment.CurrentDirectory);
			result.Append("\r\n");

			result.Append("OSVersion=");
			result.Append(Environment.OSVersion);
			result.Append("\r\n");

			result.Append("系统启动了=");
			// TickCount is a signed 32-bit count that wraps to negative after about 24.9 days of
			// uptime, so a machine that has run that long can show a negative value.
			result.Append(Environment.TickCount);	//获取自系统启动以后经过的毫秒数
			result.Append("毫秒");
			result.Append("\r\n");

			result.Append("UserDomainName=");
			result.Append(Environment.UserDomainName);	//获取当前登录到 Windows 操作系统的用户的网络域名
			result.Append("\r\n");

			result.Append("UserName=");
			result.Append(Environment.UserName);	//获取当前登录到操作系统的用户的用户名
			result.Append("\r\n");

			result.Append("Version=");
			result.Append(Environment.Version);	//获取一个 Version，它对应于 .NET Framework 的公共语言运行库的版本
			result.Append("\r\n");

			result.Append("SystemDirectory=");
			result.Append(Environment.SystemDirectory);	//获取系统目录的完全限定路径
			result.Append("\r\n");

			result.Append("CurrentDirectory=");
			result.Append(Environment.CurrentDirectory);	//获取和设置当前工作目录的完全限定路径
			result.Append("\r\n");

			//
			//Application
			//


			result.Append("CommonAppDataPath=");
			result.Append(Application.CommonAppDataPath);	//获取与所有用户 Application-Data 目录相对应的路径(通常是 Document and Settings/All Users/Application Data/<CompanyName>/<ProductName>/<ProductVersion>/)
			result.Append("\r\n");

			result.Append("CompanyName=");
			result.Append(Application.CompanyName);	//获取与应用程序关联的公司名称
			result.Append("\r\n");

			result.Append("CurrentCulture=");
			result.Append(Application.CurrentCulture);	//获取或设置与当前线程关联的 CultureInfo
			result.Append("\r\n");

			result.Append("CurrentInputLanguage=");
			result.Append(Application.CurrentInputLanguage);	//获取或设置 InputLanguage 的当前输入语言
			result.Append("\r\n");

			result.Append("ExecutablePath=");
			result.Append(Application.ExecutablePath);	//获取启动了应用程序的可执行文件的路径
			result.Append("\r\n");

			result.Append("LocalUserAppDataPath=");
			result.Append(Application.LocalUserAppDataPath);	//获取对应于当前用户的本地 Application-Data 目录(type Document and Settings/lt;user name&gt;/Local Settings/Application Data/&lt;CompanyName&gt;/ &lt;ProductName&gt;/&lt;ProductVersion&gt;/)
			result.Append("\r\n");

			result.Append("ProductName=");
			result.Append(Application.ProductName);	//获取与此上下文中的应用程序关联的产品名称
			result.Append("\r\n");

			result.Append("ProductVersion=");
			result.Append(Application.ProductVersion);	//获取与此上下文中的应用程序关联的产品版本
			result.Append("\r\n");

			result.Append("StartupPath=");
			result.Append(Application.StartupPath);		//获取启动了应用程序的可执行文件的路径。
			result.Append("\r\n");

			result.Append("UserAppDataPath=");
			result.Append(Application.UserAppDataPath);	//获取对应于当前漫游用户的应用程序数据目录的路径(通常是 Document and Settings//ApplicationData//&lt;CompanyName&gt;//&lt;ProductName&gt;//&lt;ProductVersion&gt;/)
			result.Append("\r\n");

			result.Append("UserAppDataRegistry=");
			// Reading this property opens the per-user registry key and creates it if it is
			// missing; what is appended is the key's text form, and the key is closed after it.
			using (Microsoft.Win32.RegistryKey userAppDataRegistry = Application.UserAppDataRegistry)
			{
				result.Append(userAppDataRegistry);	//获取与当前用户关联的注册表项
			}
			result.Append("\r\n");


			result.Append("\r\n");

			result.Append("\r\n");

			result.Append("系统堆栈信息=");
			// The trace is taken here, so it lists this method, the click handler and the
			// message-loop frames beneath them.
			result.Append(Environment.StackTrace);			//获取当前堆栈跟踪信息
			result.Append("\r\n");


			return result.ToString () ; 
		}

		/// <summary>
		/// Marks the clicked link as visited so it takes the visited colour. It then passes the
		/// link's LinkData, which is the target given to Links.Add in About_Load, to Process.Start,
		/// and the shell opens it with the default handler for its scheme.
		/// </summary>
		private void hypLinks_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			hypLinks.Links[hypLinks.Links.IndexOf (e.Link )].Visited  = true ; 
			string target = e.Link.LinkData as string ; 
			Process.Start (target) ; 
		}

		/// <summary>
		/// Builds the fixed licence text. Paragraphs are joined by CRLF, which a multiline TextBox
		/// needs to break lines, and each body paragraph is indented by six spaces.
		/// </summary>
		private string ShowLicence()
		{
			StringBuilder announce = new StringBuilder(); 
			announce.Append("许可协议");
			announce.Append("\r\n");
			announce.Append("      本《许可协议》是您（个人或单一法人团体）与本工具开发者所合法成立的协议。您一旦安装、拷贝或以其他方式使用本软件产品，即表示同意接受本许可协议条款的约束；如果您不同意本许可协议的条款，就不得使用本软件产品。");
			announce.Append("\r\n");
			announce.Append("      本软件产品版权属于本工具开发者所有，并受著作权法、国际版权公约以及其它知识产权法律及条约的保护．");
			announce.Append("\r\n");
			announce.Append("      授权：本软件产品受著作权法及国际条约款和其它知识产权法及条约的保护。本“软件产品”只许可使用，而非出售。");
			announce.Append("\r\n");
			announce.Append("      分发：用户无需要注册,免费使用，就可以使用《BrameVo IIS重启工具》并可以进行无限制的分发。");
			announce.Append("\r\n");
			announce.Append("      限制：您不得对本软件产品进行逆向工程、反汇编或解体拆卸，如适用法律明示允许上述活动，则不在此限；您必须遵守所有软件产品使用的相关法律。");
			announce.Append("\r\n");
			announce.Append("      损害不负责赔偿责任：本工具开发者承诺，本软件产品没有包含任何恶意代码。在相关法律所允许的最大范围内，由于您使用了本软件产品而可能产生的一切损害：程序运行错误、可用性消失、利润损失、商业中断，或其它任何形式的间接、特别、意外或必然的破坏，或任何其他方的索赔，本工具开发者不承担任何赔偿责任，即使本工具开发者事先被告知该损害发生的可能性。");
			announce.Append("\r\n");
			announce.Append("      许可终止：若违反本协议的任一条款与条件，本工具开发者可以随时终止许可。终止许可时，您必须立即销毁本软件产品及文档的所有拷贝。");
			announce.Append("\r\n");
			announce.Append("      适用法律：《知识产权保护条例》、《版权、著作权法》、《专利法》等。");
			announce.Append("\r\n");
			announce.Append("      至此，您已经详细阅读并已理解本协议，并同意严格遵守各条款和条件。");

			return announce.ToString (); 
		}

	}
}
