/*
 * Wraps one account as a host plug-in. The working form is built first because the template form
 * takes it in its constructor. Start, Stop and ResetCount pass straight through to the working
 * form. Name joins the account code, a string from SERT and the account id.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;

        public readonly FrmRealiticaCom FrmPlugin;

        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmRealiticaCom(account, frmMenu);
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            return Account.Code + Module1.SERT("⚃", 783558318) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }

        /// <summary>
        /// Contains no await, so it runs synchronously and returns an already completed task.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }

    }
}
