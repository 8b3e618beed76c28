using System.Drawing;
using System.Windows.Forms;

namespace BRIRARIA.Commonable
{
    /// <summary>
    /// Shows messages to the person at the screen.
    /// </summary>
    public class LogManager
    {
        private static LogManager instance = new LogManager();

        public static LogManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Opens a window with the message; the window does not block the caller.
        /// </summary>
        public void ShowMessage(string message)
        {
            Form form = new Form();
            form.Text = "提示";
            form.ClientSize = new Size(300, 80);
            form.StartPosition = FormStartPosition.CenterScreen;
            Label label = new Label();
            label.Text = message;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            form.Controls.Add(label);
            form.Show();
        }
    }
}
