/*
 * Shows a LimitAlarm's ID and, for each of Hi, HiHi, Lo and LoLo, the limit value and its
 * Acknoledge and Enable flags. The constructor copies these values into the text boxes and check
 * boxes once, and nothing in this code writes them back to the alarm.
 */
using System;
using System.Windows.Forms;

namespace AEConfiguration
{
    public partial class LimitConnectControl : UserControl
    {
        private LimitAlarm _limAlarm;      

        public LimitConnectControl(LimitAlarm limAlarm)
        {
            _limAlarm = limAlarm;
            // The designer fields are null until InitializeComponent runs, so it must come before
            // InitControl.
            InitializeComponent();
            InitControl();
        }

        void InitControl()
        {
            _tbId.Text = _limAlarm.ID.ToString();

            _tbHi.Text = _limAlarm.Hi.Limit.ToString();
            _cbAckHi.Checked = _limAlarm.Hi.Acknoledge;
            _cbEnableHi.Checked = _limAlarm.Hi.Enable;

            _tbHiHi.Text = _limAlarm.HiHi.Limit.ToString();
            _cbAckHiHi.Checked = _limAlarm.HiHi.Acknoledge;
            _cbEnableHiHi.Checked = _limAlarm.HiHi.Enable;

            _tbLo.Text = _limAlarm.Lo.Limit.ToString();
            _cbAckLo.Checked = _limAlarm.Lo.Acknoledge;
            _cbEnableLo.Checked = _limAlarm.Lo.Enable;

            _tbLoLo.Text = _limAlarm.LoLo.Limit.ToString();
            _cbAckLoLo.Checked = _limAlarm.LoLo.Acknoledge;
            _cbEnableLoLo.Checked = _limAlarm.LoLo.Enable;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
