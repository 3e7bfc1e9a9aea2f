/*
 * The window the host shows for one account, holding the working form embedded and filling it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin;

public class FrmTemplate : Form
{
    public FrmTemplate(Account account, dynamic frmMenu, FrmRealiticaCom frmPlugin)
    {
        Text = account.Code + " - " + account.Name;
        Size = new Size(900, 600);
        frmPlugin.TopLevel = false;
        frmPlugin.FormBorderStyle = FormBorderStyle.None;
        frmPlugin.Dock = DockStyle.Fill;
        Controls.Add(frmPlugin);
        frmPlugin.Show();
    }
}
