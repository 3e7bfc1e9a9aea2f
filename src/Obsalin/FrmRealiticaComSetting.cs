/*
 * Provides a settings form that shows the session's AppSettings and writes each edit straight back
 * into Session.Cfg through the control change handlers. The Load handler fills the controls with
 * SetCfg before raising the _sdhInit flag and building the phone-prefix preview, so that the
 * controls' own change events during filling do not rebuild that preview. The reset button refills
 * the controls from a new AppSettings, and those values reach Session.Cfg only through the same
 * change handlers. TranslateForm sets all visible texts from CT.Current and is called again for
 * each form registered in App.TranslateForms.
 */
using Mapster;
using Serenity.ComponentModel;
using Serenity.Data;
using Serenity.Web;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Obsalin
{
    public partial class FrmRealiticaComSetting : Sunny.UI.UIEditForm
    {
		AppSession Session;
		/// <summary>
		/// Stays false until SetCfg has run in Load, so the phone-format and prefix handlers skip
		/// SetFilterPhoneInitial while the controls are first filled.
		/// </summary>
		bool _sdhInit;

		private System.ComponentModel.IContainer components = null;
		private Sunny.UI.UITabControl Tab1;
		private System.Windows.Forms.TabPage TabOptions;
		private System.Windows.Forms.TabPage TabFilters;
		private Sunny.UI.UITextBox FilterUrls;
		private Sunny.UI.UILabel LblFilterUrls;
		private Sunny.UI.UILabel LblSecond1;
		private Sunny.UI.UITextBox IntervalListMin;
		private Sunny.UI.UILabel LblIntervalList;
		private Sunny.UI.UILabel uiLabel11;
		private Sunny.UI.UITextBox IntervalListMax;
		private Sunny.UI.UILabel uiLabel7;
		private Sunny.UI.UITextBox IntervalNextPageMax;
		private Sunny.UI.UILabel LblSecond2;
		private Sunny.UI.UITextBox IntervalNextPageMin;
		private Sunny.UI.UILabel LblIntervalNextPage;
		private Sunny.UI.UILabel uiLabel1;
		private Sunny.UI.UITextBox IntervalDetailMax;
		private Sunny.UI.UILabel LblSecond3;
		private Sunny.UI.UITextBox IntervalDetailMin;
		private Sunny.UI.UILabel LblIntervalDetail;
		private Sunny.UI.UISymbolButton BtnReset;
		private Sunny.UI.UITextBox Password;
		private Sunny.UI.UILabel LblPassword;
		private Sunny.UI.UITextBox Username;
		private Sunny.UI.UILabel LblUsername;
		private Sunny.UI.UILabel LblLogin;
		private Sunny.UI.UILabel LblInterval;
		private Sunny.UI.UILabel LblOptions;
		private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
		private Sunny.UI.UILabel FilterPhoneInitialInfo;
		private Sunny.UI.UITextBox FilterPhoneInitial;
		private Sunny.UI.UILabel LblPhoneFormat;
		private Sunny.UI.UILabel LblFilterPhoneInitial;
		private Sunny.UI.UIComboBox PhoneFormat;

		public FrmRealiticaComSetting(AppSession session)
        {
			InitializeComponent();
			Session = session;
			// The tab pages take the form's background colour so they blend with it.
			TabOptions.BackColor = BackColor;
			TabFilters.BackColor = BackColor;
			// Registering the form lets a later language change re-run TranslateForm on it.
			App.TranslateForms.Add(this);
			TranslateForm();
        }

		private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
			// The format is stored at once, but the preview is only rebuilt after Load has
			// finished.
			if (_sdhInit) SetFilterPhoneInitial();
		}

		private void FrmRealiticaComSetting_Load(object sender, EventArgs e)
		{
			SetCfg(Session.Cfg);
			_sdhInit = true;
			SetFilterPhoneInitial();
		}

		private void BtnReset_Click(object sender, EventArgs e)
		{
			// Only the controls are refilled here, and Session.Cfg changes only as their change
			// handlers write the new values back.
			SetCfg(new AppSettings());
        }

		private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

		private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
		{
            if (_sdhInit) SetFilterPhoneInitial();
		}

		/// <summary>
		/// Reparses all six interval boxes on every change; a box whose text is not an integer,
		/// such as "abc" or empty, leaves its previous value in the config untouched.
		/// </summary>
		private void Interval_TextChanged(object sender, EventArgs e)
		{
			var cfg = Session.Cfg;
			if (int.TryParse(IntervalListMin.Text, out var value)) cfg.IntervalListMin = value;
			if (int.TryParse(IntervalListMax.Text, out value)) cfg.IntervalListMax = value;
			if (int.TryParse(IntervalNextPageMin.Text, out value)) cfg.IntervalNextPageMin = value;
			if (int.TryParse(IntervalNextPageMax.Text, out value)) cfg.IntervalNextPageMax = value;
			if (int.TryParse(IntervalDetailMin.Text, out value)) cfg.IntervalDetailMin = value;
			if (int.TryParse(IntervalDetailMax.Text, out value)) cfg.IntervalDetailMax = value;
		}

		private void FilterUrls_TextChanged(object sender, EventArgs e)
		{
			Session.Cfg.FilterUrls = FilterUrls.Text;
		}

		/// <summary>
		/// Copies a settings object into the controls without touching Session.Cfg itself.
		/// </summary>
		public void SetCfg(AppSettings cfg)
		{
            Username.Text = cfg.Username;
            // A stored password is decrypted with a fixed RSA key string; an empty or null one
            // shows as an empty box.
            Password.Text = string.IsNullOrEmpty(cfg.Password) ? "" : cfg.Password.DecryptRSA("ﻮﺗﺎﺳﻢﺋﻮﯽﺤﺏﮩﮯۃﯾﯿﺮﯿﺰۆﺶﻢۀۉﺷۋﺷۈﺷﻂﮆﭘﯿﺎﺋﮱﯾﻚﯾﺪﺗۂۉﻡﺋﮱۓۂﺳﺏﯿﭧۉۓﭧﭦۓﭨﺩﮌﻍﯾﯾۋﯽﺐۀﮀۆۆﺎﻡﯿﯿﯾۓۀﺢﺅۑﯿﺕۏۃﮪﻢﮟﮯۀﮮﻲﯽﻥﺛﯿﮐۊﮭﯿﻲﯶۈﯿﺱﻎﺅۈﺱﺅﺾﯿﯾﯿﯾﯽﯽﻮﺋﭩﺏۂﮮﯼﻝﮩﻩﯿﻩﻱۓﻡﯿﯾﯿﯽﯽﻭﯿﯿﯾﻸﯽۓۋﻺﲗﺋﺳﻥﻄﺛ۔ﮩﺋ۔ﺛیﺟﻚۓۂﮊیﻷﯾﺕﺗولﺳﯿﯼﯽﺄﺗﻝۏۃﮩﺋﯾﯿﯾﺷﯾﮯۈﻲۊﺛﺥﮭﻶۈۋﻥلﻊﮪﻥﻥﮤﯿﯽﯽﯾﮥﺆﮩﺾۀۆﯽﻚۉﮑۊﯾﯾﯿیﻬﯿﯾﺻۀﯿﯾٹۆﻶﯿﻁۆﺝﯽﯾﯾﯽیﻑﯾﮪﺆﻶۀﺱﺢﮫﻪۂﯿﺰﻺۓۑۃۉﻮﯼۉۑۆﻡۆۋﺇﺻﯿﯾﯾﯾﮩﺋۀۆۀﲎﺇﺛﳳﺛۍﺳۅۍﺛﺼﺎﻁﻢﯾﺷۈﺙۀﺐﯾﯿۏﻂﺏﻩۂۓﯽﯿﮑﯿﯿﻊﯾﮯﯿۓﯿۆلﯾﻥﯾﯾﯾﯽﺁﺹۄﯿﺡﳌ۔ﻚﯾﯿﺕۉۈﭼۋﯾﮯیﯿﯿﯿﯽﺷﯾﺚﯾﭜﻦۋۊﮊۆﯽﯿﯾﮯۆۈۊﻩﺅلیۆﺏیﯽﻡﯾﯼۄﻥۀۈﻩۉۋۓﻚۓۀۂۂۈﻥﺇﯿۃۆۃۅۉﻚﯿﺽ۔ۑﯾﺕۈﺋۂﺋۈﻮﻱۋﺗﯽﯾۂﻩﯾﻚۋۓﺽﻩﺷﯿﯿﯾۆﺷﳌﺷۉﺋﻚۉﻚﺩۍڎۅأ۔طوڻﭨۊﻚﺛﭞﯾۊﯾﭨﺎﯿۀلﺛۂۄﯾۋۓﯿﯿﺎﺩﻚﭔﻱﺤﺅۆﺡﻚﯿﯾﻩۀﺉﯽﯼۓۋﯾﯿﯾﮩۓﻩﯾﻩﲎۈﺛﺙﺛﻩﯾﯾﯿۆﮪﻩﯽﺏۅﻚﻱۓﯽۈﰵﻲۇﻨﭚﻥﺾۀﻲﻲۄﯾﯾۋﺇﻶﮫﻢﮡﻭﻶﻶﻢﻥﯿﯾۆﯿۊﭧﺷۈﯿۋۉیﺹﯿﯿﯾﻝۅﺐﯽﺗۀۋۀۇۊ");
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;

            // FindStringExact gives -1 when the saved format is not among the items, which leaves
            // the combo box with no selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

		public void TranslateForm()
        {
            var trans = CT.Current;
            Text = trans.Options;

            TabOptions.Text = trans.Options;
            TabFilters.Text = trans.Filters;

            LblLogin.Text = trans.Login;
            LblUsername.Text = trans.Username;
            LblPassword.Text = trans.Password;
            LblOptions.Text = trans.Options;
            IsSaveOnlyHasPhone.Text = trans.IsSaveOnlyHasPhone;
            LblInterval.Text = trans.Interval;
            LblIntervalList.Text = trans.GetList;
            LblIntervalNextPage.Text = trans.NextPage;
            LblIntervalDetail.Text = trans.GetDetail;
            LblSecond1.Text = trans.Seconds;
            LblSecond2.Text = trans.Seconds;
            LblSecond3.Text = trans.Seconds;

            LblFilterUrls.Text = trans.FilterBlockedUrls;

            BtnReset.Text = trans.ResetDefault;

        }

		/// <summary>
		/// Builds the preview of prefix filters from the phone format and the comma-separated
		/// initials, storing the cleaned initials in the config on the way.
		/// </summary>
		public void SetFilterPhoneInitial()
		{
			var filter = "";
			try
			{
                // Em dashes are removed from the typed text, and the cleaned text is written back
                // into the box before it is saved.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("—", "");
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The part of the format text between the two marker strings is put in front
                    // of every typed initial.
                    var contains = StringHelper.GetBetween(PhoneFormat.Text, "ϔϏ", "Ϗϔ");

                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Empty entries are kept, so "1,,2" gives three items, the middle one
                        // being the bare prefix.
                        var split = FilterPhoneInitial.Text.Split(new[] { ","}, StringSplitOptions.None);
                        var initials = new List<string>();
                        foreach (var txt in split)
                        {
                            initials.Add(contains + txt + "");
                        }
                        // For example, with a prefix "X" and initials "1,2" the preview becomes
                        // "X1''X2".
                        filter = string.Join("''", initials);
                    }
                }
			}
			catch (Exception ex)
			{
				// On any error the preview stays empty and only the message is logged.
				App.Debug("Gagal FilterPhoneInitial > " + ex.Message, "");
			}

            // When the format or the initials are empty, the label shows only the separator and
            // the translated suffix.
            FilterPhoneInitialInfo.Text = filter + "  > " + CT.Current.PhoneInitial;
        }

		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose call, not during
			// finalisation.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
