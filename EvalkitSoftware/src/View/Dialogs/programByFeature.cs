using System;
using System.Windows.Forms;
using HelperLibrary;
using MemoryModule;
using SensorModule;
using EvalkitSoftware.Properties;

namespace EvalkitSoftware.View.Dialogs
{
    /// <summary>
    /// "Calibration Parameters (F1)": g_base, o_base and the gain temperature coefficients of each
    /// sensor, read from its EEPROM, edited by name and burned. The calibration panel also builds
    /// it unshown and only calls the getters. Block names and widths come from the memory map:
    /// g_base is G_BASE_10, G_BASE_9_5, G_BASE_4_0 or, on A32/A33, G_BASE_10, G_BASE_9_4,
    /// G_BASE_3_0; the other fields are two's complement of their block width.
    /// </summary>
    public partial class programByFeature : Form
    {
        private currentSensor mDevice;
        /// <summary>
        /// EEPROM copies per sensor, read on first use and dropped after a burn.
        /// </summary>
        private Memory[] mEEPROM = new Memory[3];
        /// <summary>
        /// The sensor the last getter was asked for; getOffsetCodeWord reads that sensor.
        /// </summary>
        private ushort mLastSensor;
        private TextBox[] signedBoxes;
        private string[] signedBlocks = { "O_BASE", "G_TC_TL", "G_TC_TQ", "G_TC_TT" };

        public programByFeature(ref currentSensor device)
        {
            InitializeComponent();
            this.Icon = Resources.cs_icon;
            signedBoxes = new TextBox[] { tbOBase, tbGTcTl, tbGTcTq, tbGTcTt };
            // Fires before mDevice is set, so the handler reads nothing yet.
            cbSensorSelect.SelectedIndex = 0;
            mDevice = device;
        }

        #region getters
        public ushort getG_base(ushort sensor)
        {
            Memory mem = getMemory(sensor);
            if (mem.FindBlock("G_BASE_9_4") != null)
            {
                return (ushort)((blockValue(mem, "G_BASE_10") << 10) | (blockValue(mem, "G_BASE_9_4") << 4) | blockValue(mem, "G_BASE_3_0"));
            }
            return (ushort)((blockValue(mem, "G_BASE_10") << 10) | (blockValue(mem, "G_BASE_9_5") << 5) | blockValue(mem, "G_BASE_4_0"));
        }

        public short getOBase(ushort sensor)
        {
            return (short)signedValue(getMemory(sensor), "O_BASE");
        }

        public short getG_TC_TL(ushort sensor)
        {
            return (short)signedValue(getMemory(sensor), "G_TC_TL");
        }

        public short getG_TC_TQ(ushort sensor)
        {
            return (short)signedValue(getMemory(sensor), "G_TC_TQ");
        }

        public short getG_TC_TT(ushort sensor)
        {
            return (short)signedValue(getMemory(sensor), "G_TC_TT");
        }

        /// <summary>
        /// Gain code word, register 0x20 of the sensor.
        /// </summary>
        public ushort getGain(ushort sensor)
        {
            mLastSensor = sensor;
            mDevice.enableTestMode((byte)sensor);
            return mDevice.readRegister((byte)sensor, 0x20);
        }

        /// <summary>
        /// Offset code word, register 0x21, of the sensor the last getter was asked for. The
        /// register holds sign and magnitude (bit 7 the sign): 0x28 is 40 and 0xA8 is -40.
        /// </summary>
        public short getOffsetCodeWord()
        {
            mDevice.enableTestMode((byte)mLastSensor);
            ushort reg = mDevice.readRegister((byte)mLastSensor, 0x21);
            short magnitude = (short)(reg & 0x7F);
            return ((reg & 0x80) != 0) ? (short)(-magnitude) : magnitude;
        }
        #endregion

        private Memory getMemory(ushort sensor)
        {
            mLastSensor = sensor;
            if (mEEPROM[sensor] == null)
            {
                mEEPROM[sensor] = mDevice.readEEPROM((byte)sensor);
            }
            return mEEPROM[sensor];
        }

        private static MemoryBlock findBlock(Memory mem, string name)
        {
            MemoryBlock block = mem.FindBlock(name);
            if (block == null)
            {
                throw new LoggedException("Memory map has no field " + name);
            }
            return block;
        }

        private static int blockValue(Memory mem, string name)
        {
            MemoryBlock block = findBlock(mem, name);
            return block.Value & (int)((1L << (int)block.Length) - 1);
        }

        /// <summary>
        /// The block read as two's complement of its width: 0xFB in 8 bits is -5.
        /// </summary>
        private static int signedValue(Memory mem, string name)
        {
            MemoryBlock block = findBlock(mem, name);
            int shift = 32 - (int)block.Length;
            return (block.Value << shift) >> shift;
        }

        private void showSensor()
        {
            ushort sensor = (ushort)cbSensorSelect.SelectedIndex;
            try
            {
                tbGBase.Text = getG_base(sensor).ToString();
                for (int i = 0; i < signedBoxes.Length; i++)
                {
                    signedBoxes[i].Text = signedValue(getMemory(sensor), signedBlocks[i]).ToString();
                }
                lbGainCW.Text = getGain(sensor).ToString();
                lbOffsetCW.Text = getOffsetCodeWord().ToString();
                btnBurn.Enabled = true;
            }
            catch (Exception ex)
            {
                btnBurn.Enabled = false;
                MessageBox.Show("Failed to read calibration parameters:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Parses a field as a whole number within min..max; otherwise shows a message and returns
        /// false.
        /// </summary>
        private bool readNumber(TextBox box, string name, int min, int max, out int value)
        {
            if (!int.TryParse(box.Text.Trim(), out value) || value < min || value > max)
            {
                MessageBox.Show("Please enter a whole number from " + min + " to " + max + " for " + name + ".", "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                box.Focus();
                return false;
            }
            return true;
        }

        private void btnBurn_Click(object sender, EventArgs e)
        {
            byte sensor = (byte)cbSensorSelect.SelectedIndex;
            Memory mem = new Memory(getMemory(sensor));
            bool split94 = mem.FindBlock("G_BASE_9_4") != null;

            int gBase;
            if (!readNumber(tbGBase, "G_BASE", 0, 0x7FF, out gBase))
                return;
            int[] values = new int[signedBoxes.Length];
            for (int i = 0; i < signedBoxes.Length; i++)
            {
                int half = 1 << ((int)findBlock(mem, signedBlocks[i]).Length - 1);
                if (!readNumber(signedBoxes[i], signedBlocks[i], -half, half - 1, out values[i]))
                    return;
            }

            findBlock(mem, "G_BASE_10").Value = (gBase >> 10) & 0x1;
            if (split94)
            {
                findBlock(mem, "G_BASE_9_4").Value = (gBase >> 4) & 0x3F;
                findBlock(mem, "G_BASE_3_0").Value = gBase & 0xF;
            }
            else
            {
                findBlock(mem, "G_BASE_9_5").Value = (gBase >> 5) & 0x1F;
                findBlock(mem, "G_BASE_4_0").Value = gBase & 0x1F;
            }
            for (int i = 0; i < signedBoxes.Length; i++)
            {
                MemoryBlock block = findBlock(mem, signedBlocks[i]);
                block.Value = values[i] & (int)((1L << (int)block.Length) - 1);
            }

            try
            {
                if (mDevice.burnEEPROM(sensor, mem))
                    MessageBox.Show("Finished Burning EEPROM", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Failed to burn EEPROM", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to burn EEPROM:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Shows what the sensor holds now.
            mEEPROM[sensor] = null;
            showSensor();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            mEEPROM[cbSensorSelect.SelectedIndex] = null;
            showSensor();
        }

        private void cbSensorSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mDevice != null)
                showSensor();
        }

        private void programByFeature_Shown(object sender, EventArgs e)
        {
            showSensor();
        }

        /// <summary>
        /// Escape closes the dialog.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
