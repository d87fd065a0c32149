/*
 * Shows a small fixed window whose buttons restart IIS, open the About dialog or end the program.
 * The restart asks for confirmation first, then launches the system's iisreset program and reports
 * only a failure to launch it. Enter and Esc map to the restart and exit buttons through
 * AcceptButton and CancelButton.
 */
namespace BrameVo.DorneZa
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using System.Diagnostics;
	public class DorneZa : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Button btnRestart;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Button btnExit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DorneZa()
		{
			//
			// Required for Windows Form Designer support
			//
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DorneZa));
			this.label1 = new System.Windows.Forms.Label();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.btnRestart = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(2, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 30);
			this.label1.TabIndex = 2;
			this.label1.Text = "BrameVo IIS Restarter";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 62);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(292, 22);
			this.statusBar1.TabIndex = 3;
			this.statusBar1.Text = "欢迎使用 BrameVo IIS 重启工具！";
			// 
			// btnRestart
			// 
			this.btnRestart.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRestart.Location = new System.Drawing.Point(6, 36);
			this.btnRestart.Name = "btnRestart";
			this.btnRestart.Size = new System.Drawing.Size(88, 23);
			this.btnRestart.TabIndex = 4;
			this.btnRestart.Text = "重启IIS(&R)";
			this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAbout.Location = new System.Drawing.Point(102, 36);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(88, 23);
			this.btnAbout.TabIndex = 5;
			this.btnAbout.Text = "关于(&A)";
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnExit.Location = new System.Drawing.Point(198, 36);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 23);
			this.btnExit.TabIndex = 6;
			this.btnExit.Text = "退出(&E)";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// DorneZa
			// 
			this.AcceptButton = this.btnRestart;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(292, 84);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.btnRestart);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DorneZa";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DorneZa";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnRestart_Click(object sender, System.EventArgs e)
		{
			string caption = "是否重启IIS?" ; 
			string msg = "点击Yes将重新启动IIS。";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo ; 
			MessageBoxIcon icon = MessageBoxIcon.Question ; 
			MessageBoxDefaultButton defaultbutton1 = MessageBoxDefaultButton.Button1; 

			if (DialogResult.Yes == MessageBox.Show(this, msg, caption,buttons,icon,defaultbutton1))
			{
				// If SystemRoot is C:\Windows, the path becomes C:\Windows\System32\iisreset.exe.
				// If the variable is unset, null concatenates as empty and the path becomes
				// \System32\iisreset.exe on the current drive.
				string sysRootDir = Environment.GetEnvironmentVariable( "SystemRoot" ); //操作系统所在目录

				sysRootDir = sysRootDir +  @"\System32" ; 

				sysRootDir = sysRootDir + @"\iisreset.exe" ; 

				try  
				{
					// Start returns once the process launches and does not wait for the restart to
					// finish, so only launch errors such as a missing file reach the catch below.
					System.Diagnostics.Process recycleIIS = System.Diagnostics.Process.Start(sysRootDir); 
					// Nothing else uses the process, so its handle is released at once.
					if (recycleIIS != null)
						recycleIIS.Dispose();
				}
				catch (Exception ex)
				{
					string caption1 = "重启IIS失败" ; 
					string msg1 = "失败原因:\r\n\t" + ex.Message ;
					MessageBoxButtons buttons1 = MessageBoxButtons.OK ; 
					MessageBoxIcon icon1 = MessageBoxIcon.Error ; 
					MessageBoxDefaultButton defaultbutton2 = MessageBoxDefaultButton.Button1; 
					MessageBox.Show(this, msg1,caption1,buttons1,icon1,defaultbutton2);				
				}

				return ; 
			}
		}

		/// <summary>
		/// The dialog is modal with this window as owner, and it is disposed after closing because
		/// ShowDialog only hides the form.
		/// </summary>
		private void btnAbout_Click(object sender, System.EventArgs e)
		{
			AboutMe.About about = new AboutMe.About () ;
			about.ShowDialog (this) ; 
			about.Dispose(); 
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Closes all open forms and ends the message loop, so the program exits once this
			// handler returns.
			Application.Exit();
		}
	}
}
