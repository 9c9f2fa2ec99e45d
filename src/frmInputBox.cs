/*
 * Shows a modal prompt and returns the typed text along with how the dialog ended. Show builds the
 * form, sets its caption, message, countdown and masking, opens the on-screen keyboard, then
 * blocks in ShowDialog. OK ends the dialog with OK, and a positive timeout lets the one-second
 * timer end it with Abort.
 */
using System;
using System.Windows.Forms;

namespace TostOtomatv1
{
    public partial class frmInputBox : Form
    {
        /// <summary>
        /// Seconds left. The timer only runs once Timeout is set above zero, so this default alone
        /// starts no countdown.
        /// </summary>
        int _timeout = 10; //saniye

        public frmInputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once a second: shows the remaining time, then counts down. With Timeout 3 the ticks
        /// show 00:00:03, 00:00:02, 00:00:01 and 00:00:00, and that fourth tick sets Abort, which
        /// closes the dialog.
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


        public string Input {
            get
            {
                return txtInput.Text;
            }
        }

        private bool _password;
        public bool Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                // Only true changes the box; false leaves PasswordChar as it was.
                if (_password)
                {
                    txtInput.PasswordChar = '*';
                }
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
                // Zero or negative turns the countdown off, so the dialog waits for OK.
                if (_timeout > 0)
                {
                    timer1.Enabled = true;
                }
                else
                    timer1.Enabled = false;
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
        /// The input parameter only receives the text; its incoming value is not read.
        /// </summary>
        public static DialogResult Show(string text, string caption, bool password, int timeout, ref string input)
        {
            frmInputBox frm = new frmInputBox();
            frm.Caption = caption;
            frm.Mesaj = text;
            frm.Timeout = timeout;
            frm.Password = password;



            OnScreenKeyboard.Show();

            DialogResult res = frm.ShowDialog();
            // ShowDialog only hides the form, so the text is read before it is disposed. The typed
            // text is also returned on Abort.
            input = frm.Input;
            frm.Dispose();

            return res;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            OnScreenKeyboard.ToggleVisibility();
        }
    }
}
