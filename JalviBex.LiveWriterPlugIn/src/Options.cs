/*
 * Dialog that edits the four badge flags held in Settings. Options_Load copies each flag into its
 * checkbox. Each CheckedChanged handler writes its value back at once. There is no cancel path, so
 * closing the form any way keeps the changes.
 */
using System;
using System.Windows.Forms;

namespace JalviBex.LiveWriterPlugIn {
    public partial class Options : Form {
        private readonly Settings _settings;
        
        /// <summary>
        /// Chains to this() so the controls exist before the settings are stored; the form is only
        /// shown later, which raises Load.
        /// </summary>
        internal Options(Settings settings)
            : this() {
            _settings = settings;
        }

        public Options() {
            InitializeComponent();
        }

        private void BtnOk_Click(object sender, EventArgs e) {
            Close();
        }

        private void chkDNSO_CheckedChanged(object sender, EventArgs e) {
            _settings.EnableDotNetShoutOut = ((CheckBox)sender).Checked;
        }

        private void chkDNK_CheckedChanged(object sender, EventArgs e) {
            _settings.EnableDotNetKicks = ((CheckBox) sender).Checked;
        }

        private void chkJalviBex_CheckedChanged(object sender, EventArgs e) {
            _settings.EnableJalviBex = ((CheckBox)sender).Checked;
        }

        private void chkWDV_CheckedChanged(object sender, EventArgs e) {
            _settings.EnableWebDevVote = ((CheckBox) sender).Checked;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value changes. That writes back the
        /// same value just read, so loading changes nothing.
        /// </summary>
        private void Options_Load(object sender, EventArgs e) {
            chkJalviBex.Checked = _settings.EnableJalviBex;
            chkDNK.Checked = _settings.EnableDotNetKicks;
            chkDNSO.Checked = _settings.EnableDotNetShoutOut;
            chkWDV.Checked = _settings.EnableWebDevVote;
        }
    }
}
