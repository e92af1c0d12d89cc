/*
 * Lets the user pick a byte as two hexadecimal digits, with one drop-down list for the high nibble
 * and one for the low. Picking in either list recomputes the byte and raises UniverseChangedEvent.
 * Setting Universe selects both lists and raises the event only if the value differs. Subscribers
 * are kept in a private delegate reached through the event's add and remove accessors.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace solteTra
{
    public partial class UniverseSelector : UserControl
    {
        public delegate void UniverseChangedEventDelegate(UniverseSelector Source, byte Universe);
        private UniverseChangedEventDelegate _UniverseChanged;
        public event UniverseChangedEventDelegate UniverseChangedEvent
        {
            add { _UniverseChanged += value; }
            remove { _UniverseChanged -= value; }
        }

        private byte _Universe;
        public byte Universe
        {
            get
            {
                return _Universe;
            }
            set
            {
                bool changed = value != _Universe;
                _Universe = value;
                // Low nibble picks comboBoxLow and high nibble picks comboBoxHigh, e.g. 0x3A
                // selects indices 10 and 3. Both are set with the handler off, then a change
                // raises UniverseChangedEvent once, so no subscriber sees half of the new value.
                comboBoxLow.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
                comboBoxHigh.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
                comboBoxLow.SelectedIndex = value & 0x0F;
                comboBoxHigh.SelectedIndex = (value >> 4) & 0x0F;
                comboBoxHigh.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
                comboBoxLow.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
                if (changed && _UniverseChanged != null) _UniverseChanged(this, _Universe);
            }
        }

        public UniverseSelector()
        {
            InitializeComponent();

            // Both lists get the sixteen digits 0 to 9 and then A to F in that order, so each
            // item's index equals its hex value, which the Universe setter relies on.
            for (char i = '0'; i <= '9'; i++)
            {
                comboBoxHigh.Items.Add(i.ToString());
                comboBoxLow.Items.Add(i.ToString());
            }

            for (char i = 'A'; i <= 'F'; i++)
            {
                comboBoxHigh.Items.Add(i.ToString());
                comboBoxLow.Items.Add(i.ToString());
            }

            // The initial selections are made before the handler is attached, so construction
            // raises no event.
            comboBoxHigh.SelectedIndex = 0;
            comboBoxLow.SelectedIndex = 0;

            comboBoxHigh.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
            comboBoxLow.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each list's text is read back as a hex digit and combined, so high C and low 5 give
            // 0xC5. Unlike the setter, this path raises the event without comparing against the
            // old value.
            byte nlow = byte.Parse(comboBoxLow.Text, NumberStyles.AllowHexSpecifier);
            byte nhigh = byte.Parse(comboBoxHigh.Text, NumberStyles.AllowHexSpecifier);
            _Universe = (byte)(nlow | (nhigh << 4));
            if (_UniverseChanged != null) _UniverseChanged(this, _Universe);
        }
    }
}
