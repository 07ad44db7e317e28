using System;
using System.Windows.Forms;
using HelperLibrary;
using MemoryModule;
using SensorModule;

namespace EvalkitSoftware.View.SettingsPanels
{
    /// <summary>
    /// Basic EEPROM settings of each sensor (output mode, range, over-current detection). Edits
    /// stay in the read copy of the selected sensor until Burn writes it. Hosted by the mode
    /// "Basic configuration" and by the dialog simplifiedEEPROM.
    /// </summary>
    public partial class basicSettings : UserControl
    {
        /// <summary>
        /// Name of the output-mode field in the memory maps; its values are those of
        /// configClass.outputModeEEPEnum.
        /// </summary>
        public const string cOutputModeBlock = "OUT_MODE";

        private currentSensor mDevice;
        private Memory[] mEEPROM;
        private TextBox[] numberBoxes;
        private string[] numberBlocks = { "MEAS_RANGE", "OCD1_THR", "OCD2_THR" };
        private CheckBox[] flagBoxes;
        private string[] flagBlocks = { "OCD1_EN", "OCD2_EN", "OUT_INV" };

        public basicSettings(ref currentSensor sensor)
        {
            InitializeComponent();
            numberBoxes = new TextBox[] { tbMeasRange, tbOcd1Thr, tbOcd2Thr };
            flagBoxes = new CheckBox[] { chkOcd1En, chkOcd2En, chkOutInv };
            // Fires showSensor while nothing is read yet, which only disables Burn.
            cbSensorSelect.SelectedIndex = 0;
            mDevice = sensor;
            readAndShow();
        }

        /// <summary>
        /// Reads the EEPROM of the three sensors and sets configClass.outputModeEEPS1..3 from
        /// their output-mode fields. A failed read or a map without the field throws.
        /// </summary>
        public static Memory[] readAllSensors(currentSensor device)
        {
            Memory[] mems = new Memory[3];
            for (byte i = 0; i < mems.Length; i++)
            {
                mems[i] = device.readEEPROM(i);
            }
            configClass.outputModeEEPS1 = getOutputMode(mems[0]);
            configClass.outputModeEEPS2 = getOutputMode(mems[1]);
            configClass.outputModeEEPS3 = getOutputMode(mems[2]);
            return mems;
        }

        private static UInt32 getOutputMode(Memory mem)
        {
            MemoryBlock block = mem.FindBlock(cOutputModeBlock);
            if (block == null)
            {
                throw new LoggedException("Memory map has no field " + cOutputModeBlock);
            }
            return (UInt32)block.Value;
        }

        private void readAndShow()
        {
            try
            {
                mEEPROM = readAllSensors(mDevice);
            }
            catch (Exception ex)
            {
                mEEPROM = null;
                MessageBox.Show("Failed to read EEPROM:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            showSensor();
        }

        private void showSensor()
        {
            bool valid = mEEPROM != null && cbSensorSelect.SelectedIndex >= 0;
            btnBurn.Enabled = valid;
            if (!valid)
            {
                return;
            }
            Memory mem = mEEPROM[cbSensorSelect.SelectedIndex];
            cbOutputMode.SelectedIndex = (int)getOutputMode(mem);
            for (int i = 0; i < numberBoxes.Length; i++)
            {
                numberBoxes[i].Text = mem.FindBlock(numberBlocks[i]).Value.ToString();
            }
            for (int i = 0; i < flagBoxes.Length; i++)
            {
                flagBoxes[i].Checked = mem.FindBlock(flagBlocks[i]).Value != 0;
            }
        }

        /// <summary>
        /// Parses a field as a whole number that fits its block; otherwise shows a message and
        /// returns false.
        /// </summary>
        private bool readNumber(TextBox box, MemoryBlock block, string label, out uint value)
        {
            uint max = (uint)((1L << (int)block.Length) - 1);
            if (!uint.TryParse(box.Text.Trim(), out value) || value > max)
            {
                MessageBox.Show("Please enter a whole number from 0 to " + max + " for " + label + ".", "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                box.Focus();
                return false;
            }
            return true;
        }

        private void btnBurn_Click(object sender, EventArgs e)
        {
            byte sensor = (byte)cbSensorSelect.SelectedIndex;
            Memory mem = new Memory(mEEPROM[sensor]);
            Label[] labels = { lbMeasRange, lbOcd1Thr, lbOcd2Thr };
            uint[] values = new uint[numberBoxes.Length];
            for (int i = 0; i < numberBoxes.Length; i++)
            {
                if (!readNumber(numberBoxes[i], mem.FindBlock(numberBlocks[i]), labels[i].Text, out values[i]))
                {
                    return;
                }
            }
            mem.WriteValue(cOutputModeBlock, (uint)cbOutputMode.SelectedIndex);
            for (int i = 0; i < numberBoxes.Length; i++)
            {
                mem.WriteValue(numberBlocks[i], values[i]);
            }
            for (int i = 0; i < flagBoxes.Length; i++)
            {
                mem.WriteValue(flagBlocks[i], flagBoxes[i].Checked ? 1u : 0u);
            }

            try
            {
                if (mDevice.burnEEPROM(sensor, mem))
                {
                    Singleton<Logger>.Instance.Log("Basic configuration burned for sensor " + (sensor + 1), Logger.LogLevel.INFORMATION);
                    MessageBox.Show("Finished Burning EEPROM", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Failed to burn EEPROM", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to burn EEPROM:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // What the sensors hold now is shown, and configClass follows the new output modes.
            readAndShow();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            readAndShow();
        }

        private void cbSensorSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            showSensor();
        }
    }
}
