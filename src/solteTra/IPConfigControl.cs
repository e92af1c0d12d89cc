/*
 * A Windows Forms user control that holds an IPv4 address, subnet mask and default gateway and
 * shows each one as four octet text boxes. The three properties accept only IPv4 values and, on
 * every change, rewrite all twelve boxes from the stored fields. When any box is validated, the
 * three dotted strings are rebuilt from the boxes and each one that parses is stored; the mask
 * must also have contiguous one bits. The boxes are then redrawn, so rejected input reverts.
 * KeyDown filters keys to digits and editing keys and moves focus on a dot or when a full box gets
 * another digit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

namespace solteTra
{
    public partial class IPConfigControl : UserControl
    {
        /// <summary>
        /// The fields only ever change through the setters, so they always keep the last IPv4 value
        /// that was accepted.
        /// </summary>
        private IPAddress _IP;
        private IPAddress _SubnetMask;
        private IPAddress _DefaultGateway;

        public IPAddress IP
        {
            get
            {
                return _IP;
            }
            set
            {
                // An IPv6 value is dropped without notice, so the old value and the boxes stay
                // unchanged; this keeps the four-part Split in UpdateTextBoxes valid.
                if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    _IP = value;
                    UpdateTextBoxes();
                }
            }
        }

        public IPAddress SubnetMask
        {
            get
            {
                return _SubnetMask;
            }
            set
            {
                if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    _SubnetMask = value;
                    UpdateTextBoxes();
                }
            }
        }


        public IPAddress DefaultGateway
        {
            get
            {
                return _DefaultGateway;
            }
            set
            {
                if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    _DefaultGateway = value;
                    UpdateTextBoxes();
                }
            }
        }

        private void UpdateTextBoxes()
        {
            string[] vals = _IP.ToString().Split('.');
            textBoxIP1.Text = vals[0];
            textBoxIP2.Text = vals[1];
            textBoxIP3.Text = vals[2];
            textBoxIP4.Text = vals[3];

            vals = _SubnetMask.ToString().Split('.');
            textBoxSubnet1.Text = vals[0];
            textBoxSubnet2.Text = vals[1];
            textBoxSubnet3.Text = vals[2];
            textBoxSubnet4.Text = vals[3];

            vals = _DefaultGateway.ToString().Split('.');
            textBoxGateway1.Text = vals[0];
            textBoxGateway2.Text = vals[1];
            textBoxGateway3.Text = vals[2];
            textBoxGateway4.Text = vals[3];

        }

        public IPConfigControl()
        {
            InitializeComponent();
            // The defaults are only stored here; the boxes first show them when Load calls
            // UpdateTextBoxes.
            _IP = IPAddress.Parse("192.168.0.1");
            _SubnetMask = IPAddress.Parse("255.255.255.0");
            _DefaultGateway = IPAddress.Parse("192.168.0.254");
        }

        private void IPConfigControl_Load(object sender, EventArgs e)
        {
            UpdateTextBoxes();

        }

        public bool IsInSameSubnet(IPAddress IP, IPAddress SubnetMask, IPAddress CompareIP)
        {
            
            bool ret = true;

            int a;

            byte[] ipBytes = IP.GetAddressBytes();
            byte[] ipMaskBytes = SubnetMask.GetAddressBytes();
            byte[] compareIPBytes = CompareIP.GetAddressBytes();

            for (a = 0; a < 4; a++)
            {
                if ((ipBytes[a] & ipMaskBytes[a]) != (compareIPBytes[a] & ipMaskBytes[a]))
                    ret = false;
            }

            return ret;
        }

        private bool IsValidSubnetMask(IPAddress Subnet)
        {
            bool FirstZeroFound = false;
            bool AllBitsAfterFirstZeroAreZero = true;
            int i, j;

            byte[] SubnetBytes = Subnet.GetAddressBytes();

            for (i = 0; i < SubnetBytes.Length; i++)
            {
                for (j = 7; j >= 0; j--)
                {
                    if ((SubnetBytes[i] & 1 << j) == 0)
                    {
                        FirstZeroFound = true;
                    }
                    else if(FirstZeroFound == true)
                    {
                        AllBitsAfterFirstZeroAreZero = false;
                    }

                }
            }
            return AllBitsAfterFirstZeroAreZero;
        }

        /// <summary>
        /// One handler serves all twelve boxes, so every validation rebuilds and re-checks all
        /// three addresses, not just the edited one. An empty box gives a string such as
        /// "192..0.1", which fails to parse, so that stored value is kept.
        /// </summary>
        private void textBoxIP_Validating(object sender, CancelEventArgs e)
        {
            string IPString;
            string GatewayString;
            string SubnetString;
            IPAddress tempIP;
            
            IPString = textBoxIP1.Text + "." + textBoxIP2.Text + "." + textBoxIP3.Text + "." + textBoxIP4.Text;
            GatewayString = textBoxGateway1.Text + "." + textBoxGateway2.Text + "." + textBoxGateway3.Text + "." + textBoxGateway4.Text;
            SubnetString = textBoxSubnet1.Text + "." + textBoxSubnet2.Text + "." + textBoxSubnet3.Text + "." + textBoxSubnet4.Text;

            if (IPAddress.TryParse(IPString, out tempIP))
            {
                this.IP = tempIP;
            }

            if (IPAddress.TryParse(GatewayString, out tempIP))
            {
                this.DefaultGateway = tempIP;
            }
 
            // A mask is stored only if it parses and its one bits are contiguous.
            if (IPAddress.TryParse(SubnetString, out tempIP) && IsValidSubnetMask(tempIP))
            {
                this.SubnetMask = tempIP;
            }
            // Writing the stored values back puts rejected text back to the last accepted value.
            // e.Cancel is never set, so focus always leaves the box.
            UpdateTextBoxes();
        }

        private void textBoxIP_KeyDown(object sender, KeyEventArgs e)
        {
            // The cast expects this handler to be attached only to TextBox controls.
            TextBox tempTextBox = (TextBox)sender;
            // A keypad digit counts as the digit it types.
            char KeyChar = (char)(e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9 ? e.KeyCode - Keys.NumPad0 + '0' : e.KeyValue);
            // With no selection, a dot moves to the next box instead of being typed.
            if (e.KeyCode == Keys.OemPeriod && tempTextBox.SelectionLength == 0)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                // The arguments move forward through tab stops and wrap, so a dot in the last
                // gateway box goes back to the first IP box.
                tempTextBox.Parent.SelectNextControl(this.ActiveControl, true, true, false, true);
            }
            else if (tempTextBox.Text.Length >= 3 && tempTextBox.SelectionLength == 0 && Char.IsDigit(KeyChar))
            {
                // Only a digit typed into a full box moves on; Backspace, Delete and the arrow
                // keys edit the box.
                tempTextBox.Parent.SelectNextControl(this.ActiveControl, true, true, false, true);
                e.Handled = true;
            }

            // This runs after the branches above, so only digits and Backspace produce
            // text; Delete and the arrow keys type nothing and pass.
            if (Char.IsDigit(KeyChar) == false && e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete && (e.KeyCode < Keys.Left || e.KeyCode > Keys.Down))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }

        }
    }
}
