/*
 * Stand-in for the host program: loads AppPlugin for one account, points it at the site address given
 * as the first argument and shows its window, with menu items for the plug-in's Start, Stop and
 * ResetCount. Start: mono Host.exe http://127.0.0.1:8085/
 */
using System;
using System.Windows.Forms;
using Obsalin;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var plugin = new AppPlugin(new Account { Id = 1, Code = "RC", Name = "Demo" }, null);
        plugin.FrmPlugin.Session.Cfg.SiteUrl = args[0];
        var form = plugin.PluginForm();
        form.Text = plugin.Name();
        var menu = new MenuStrip();
        menu.Items.Add("Start", null, (s, e) => plugin.Start());
        menu.Items.Add("Stop", null, (s, e) => plugin.Stop());
        menu.Items.Add("Reset count", null, (s, e) => plugin.ResetCount());
        form.Controls.Add(menu);
        Application.Run(form);
    }
}
