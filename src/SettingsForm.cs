/*
 * Settings dialog: callers fill the controls with InitializeValues, show the form, then read the
 * edited values back from the three properties after it closes.
 */
using System.Windows.Forms;

namespace Twessenger
{
    public partial class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
            this.Text = string.Format("Twessenger {0}", Twessenger.CurrentVersion);
        }
        public void InitializeValues(string userName_, int refreshInterval_, bool ignoreReplies_)
        {
            _usernameTextBox.Text      = userName_;
            // NumericUpDown throws if this value is outside the 2 to 60 range set in the designer.
            _refreshIntervalUpDown.Value = refreshInterval_;
            _ignoreRepliesCheckBox.Checked = ignoreReplies_;
        }
        public string UserName
        {
            get
            {
                return _usernameTextBox.Text;
            }
        }
        public int RefreshInterval
        {
            get
            {
                // Rounds to a whole number through "F0", e.g. 15 gives "15" and then 15.
                return int.Parse(_refreshIntervalUpDown.Value.ToString("F0"));
            }
        }
        public bool IgnoreReplies
        {
            get
            {
                return _ignoreRepliesCheckBox.Checked;
            }
        }
    }
}
