using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalvoRix
{
    public partial class UpgradeForm : Form
    {
        /// <summary>
        /// Modal dialog that writes the firmware file to the device as soon as it is shown; Yes
        /// after a successful upgrade, No after a failure.
        /// </summary>
        public UpgradeForm()
        {
            InitializeComponent();
            this.Shown += new EventHandler(UpgradeForm_Shown);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                return cp;
            }
        }

        private void UpgradeForm_Shown(object sender, EventArgs e)
        {
            bool ok = Upgrade();
            if (ok)
            {
                new UpgradeEndForm().ShowDialog();
            }
            // Setting the result closes the dialog.
            this.DialogResult = ok ? DialogResult.Yes : DialogResult.No;
        }

        private void progressBar(uint done, uint count)
        {
            Size si = progressImg.MaximumSize;
            si.Width = (int)(si.Width * done / count);
            progressImg.Size = si;
            progressImg.Refresh();
            percentTxt.Text = (done * 100 / count) + "%";
            percentTxt.Refresh();
        }

        /// <summary>
        /// Writes the firmware file (Upgrade\ first, then Download\) to flash from address 0 in
        /// 1 KiB blocks below 0x80000, reading each block back and comparing it as
        /// GetDataForm.WriteData does.
        /// </summary>
        private bool Upgrade()
        {
            int ver = 0;
            bool fileExist = false;
            string file = Global.getUpgradeFileName(ref ver, 0, ref fileExist);
            if (!fileExist)
            {
                file = Global.getUpgradeFileName(ref ver, 1, ref fileExist);
            }
            if (!fileExist)
            {
                Global.ShowMsg(Properties.Resources.msg_open_error);
                return false;
            }
            byte[] fw = File.ReadAllBytes(file);
            // The pictures start at 0x80000, so the firmware never goes past it.
            uint length = (uint)Math.Min(fw.Length, 0x80000);
            uint count = (length + 0x3FF) / 0x400;
            byte[] IN = new byte[1024];
            byte[] OUT = new byte[1024];
            byte[] CmdA = new byte[10] { 0xc9, 0x00, 0x01, 0x00, 0x80, 0x00, 0x00, 0x04, 0x00, 0x00 };

            for (uint i = 0; i < count; i++)
            {
                uint addr = i * 0x400;
                uint blockLength = Math.Min(length - addr, 0x400);
                // The last block is padded as erased flash; only its real bytes are compared.
                for (int ii = 0; ii < 0x400; ii++)
                {
                    IN[ii] = (ii < blockLength) ? fw[addr + ii] : (byte)0xFF;
                }

                CmdA[0] = 0xc9; CmdA[1] = 0x00; CmdA[2] = 0x01; CmdA[3] = 0x00; CmdA[4] = 0x80; CmdA[5] = 0x00;
                if (!Global.scsi.SendCmd(CmdA, IN, 0x400, OUT, 0))
                {
                    Global.ShowMsg(Properties.Resources.msg_data_transfer_error + addr.ToString("X"));
                    return false;
                }
                CmdA[0] = 0xCA; CmdA[1] = 0x80; CmdA[2] = 0x01;
                CmdA[3] = (byte)((addr >> 16) & 0xff);
                CmdA[4] = (byte)((addr >> 8) & 0xff);
                CmdA[5] = (byte)(addr & 0xff);
                if (!Global.scsi.SendCmd(CmdA, IN, 0, OUT, 0))
                {
                    Global.ShowMsg(Properties.Resources.msg_data_transfer_error_addr + addr.ToString("X"));
                    return false;
                }
                Global.Delay(5);
                if (addr % 0x10000 == 0)
                {
                    Global.Delay(30);
                }
                CmdA[0] = 0xcb;
                if (!Global.scsi.SendCmd(CmdA, IN, 0, OUT, 0))
                {
                    Global.ShowMsg(Properties.Resources.msg_data_read_error + addr.ToString("X"));
                    return false;
                }
                CmdA[0] = 0xC9; CmdA[1] = 0x00; CmdA[2] = 0x02; CmdA[3] = 0x00; CmdA[4] = 0x80; CmdA[5] = 0x00;
                if (!Global.scsi.SendCmd(CmdA, IN, 0, OUT, 0x400))
                {
                    Global.ShowMsg(Properties.Resources.msg_data_read_error_addr + addr.ToString("X"));
                    return false;
                }
                for (int ii = 0; ii < blockLength; ii++)
                {
                    if (IN[ii] != OUT[ii])
                    {
                        Global.ShowMsg(Properties.Resources.msg_data_verify_error_addr + addr.ToString("X"));
                        return false;
                    }
                }
                progressBar(i + 1, count);
            }
            return true;
        }
    }
}
