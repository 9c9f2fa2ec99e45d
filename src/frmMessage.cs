using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TostOtomatv1
{
    public partial class frmMessage : Form
    {
        /// <summary>
        /// Seconds left. Zero or less keeps the timer off, and the message then waits for a button.
        /// </summary>
        int _timeout = 0; //saniye

        private static readonly Dictionary<MessageBoxButtons, DialogResult[]> Butonlar = new Dictionary<MessageBoxButtons, DialogResult[]>
        {
            { MessageBoxButtons.OK, new[] { DialogResult.OK } },
            { MessageBoxButtons.OKCancel, new[] { DialogResult.OK, DialogResult.Cancel } },
            { MessageBoxButtons.AbortRetryIgnore, new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore } },
            { MessageBoxButtons.YesNoCancel, new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel } },
            { MessageBoxButtons.YesNo, new[] { DialogResult.Yes, DialogResult.No } },
            { MessageBoxButtons.RetryCancel, new[] { DialogResult.Retry, DialogResult.Cancel } },
        };

        private static readonly Dictionary<DialogResult, string> ButonYazilari = new Dictionary<DialogResult, string>
        {
            { DialogResult.OK, "Tamam" }, { DialogResult.Cancel, "İptal" }, { DialogResult.Abort, "Durdur" },
            { DialogResult.Retry, "Yeniden" }, { DialogResult.Ignore, "Yoksay" }, { DialogResult.Yes, "Evet" }, { DialogResult.No, "Hayır" },
        };

        public frmMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same countdown as frmInputBox: the time left is shown, and when it runs out the message
        /// closes with Abort.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lblTime.Visible = true;
            TimeSpan t = new TimeSpan(0, 0, _timeout);
            lblTime.Text = t.ToString("c");

            if (_timeout > 0)
            {
                _timeout--;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
        }

        public int Timeout
        {
            get
            {
                return _timeout;
            }
            set
            {
                _timeout = value;
                timer1.Enabled = _timeout > 0;
            }
        }

        public string Caption
        {
            get
            {
                return this.Text;
            }
            set { this.Text = value; }
        }

        public string Mesaj
        {
            get
            {
                return lblMesaj.Text;
            }
            set
            {
                lblMesaj.Text = value;
            }
        }

        /// <summary>
        /// One button per answer of the given MessageBoxButtons, right-aligned in their usual order,
        /// in frmInputBox's button look; each closes the message with its answer.
        /// </summary>
        public void SetButtons(MessageBoxButtons buttons)
        {
            pnlButtons.Controls.Clear();
            foreach (DialogResult r in Enumerable.Reverse(Butonlar[buttons]))
            {
                Button b = new Button();
                b.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
                b.Size = new Size(98, 42);
                b.Text = ButonYazilari[r];
                b.DialogResult = r;
                b.UseVisualStyleBackColor = true;
                pnlButtons.Controls.Add(b);
            }
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, int seconds)
        {
            using (frmMessage frm = new frmMessage())
            {
                frm.Caption = caption;
                frm.Mesaj = text;
                frm.SetButtons(buttons);
                frm.Timeout = seconds;

                return frm.ShowDialog();
            }
        }
    }
}
