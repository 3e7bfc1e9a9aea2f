using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmRealiticaComSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new() { Dock = DockStyle.Fill };
            TabOptions = new();
            TabFilters = new();
            LblLogin = new() { Location = new(10, 10) };
            LblUsername = new() { Location = new(20, 40) };
            Username = new() { Location = new(140, 37), Width = 200 };
            LblPassword = new() { Location = new(20, 70) };
            Password = new() { Location = new(140, 67), Width = 200, PasswordChar = '*' };
            LblOptions = new() { Location = new(10, 105) };
            IsSaveOnlyHasPhone = new() { Location = new(20, 130), Width = 300 };
            LblInterval = new() { Location = new(10, 165) };
            LblIntervalList = new() { Location = new(20, 195) };
            IntervalListMin = new() { Location = new(140, 192), Width = 50 };
            uiLabel11 = new() { Location = new(195, 195), Width = 15, Text = "-" };
            IntervalListMax = new() { Location = new(215, 192), Width = 50 };
            LblSecond1 = new() { Location = new(275, 195) };
            LblIntervalNextPage = new() { Location = new(20, 225) };
            IntervalNextPageMin = new() { Location = new(140, 222), Width = 50 };
            uiLabel7 = new() { Location = new(195, 225), Width = 15, Text = "-" };
            IntervalNextPageMax = new() { Location = new(215, 222), Width = 50 };
            LblSecond2 = new() { Location = new(275, 225) };
            LblIntervalDetail = new() { Location = new(20, 255) };
            IntervalDetailMin = new() { Location = new(140, 252), Width = 50 };
            uiLabel1 = new() { Location = new(195, 255), Width = 15, Text = "-" };
            IntervalDetailMax = new() { Location = new(215, 252), Width = 50 };
            LblSecond3 = new() { Location = new(275, 255) };
            BtnReset = new() { Location = new(20, 295), Width = 160 };
            LblPhoneFormat = new() { Location = new(10, 10), Text = "Phone format" };
            PhoneFormat = new() { Location = new(140, 7), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.AddRange(["+382 XX XXX XXX", "0XX XXX XXX", "XXXXXXXXX"]);
            LblFilterPhoneInitial = new() { Location = new(10, 40), Text = "Phone initials" };
            FilterPhoneInitial = new() { Location = new(140, 37), Width = 200 };
            FilterPhoneInitialInfo = new() { Location = new(10, 65), Width = 400 };
            LblFilterUrls = new() { Location = new(10, 95), Width = 300 };
            FilterUrls = new() { Location = new(10, 120), Size = new(400, 180), Multiline = true, ScrollBars = ScrollBars.Vertical };

            TabOptions.Controls.AddRange([LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblInterval,
                LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1,
                LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset]);
            TabFilters.Controls.AddRange([LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblFilterUrls, FilterUrls]);
            Tab1.TabPages.AddRange([TabOptions, TabFilters]);
            Controls.Add(Tab1);
            ClientSize = new(440, 370);

            Load += FrmRealiticaComSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            FilterUrls.TextChanged += FilterUrls_TextChanged;
            foreach (var box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax })
                box.TextChanged += Interval_TextChanged;
        }
    }
}
