using System;
using System.Windows.Forms;

namespace BrameVo.DorneZa {
    public class IISRestarter {
        [STAThread]
        static void Main() {
            try {
                Application.EnableVisualStyles();
                // Blocks until the form closes; an exception thrown while building the form, or
                // one that escapes Run, ends up in the catch below.
                Application.Run(new DorneZa());
            } catch (Exception ex) {
                String title = "重启IIS失败";
                String text = "失败原因:\r\n\t" + ex.Message;
                // ServiceNotification shows the box on the active desktop without an owner window,
                // since the form may never have opened.
                MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
        }
    }
}
