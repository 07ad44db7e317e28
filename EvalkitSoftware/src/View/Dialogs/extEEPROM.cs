/*
 * Dialog that edits, burns and reads back a fixed binary record in an external EEPROM reached
 * through a Programmer. On burn, createArrays turns the boxes into bytes in a set order in
 * byteArrayToSend: zero-padded ASCII text fields, four-byte fixed-point numbers, one mapping byte
 * and a little-endian 32-bit ID. sendAllDataToMCU then sends that list in 16-byte blocks. On read,
 * readAllEEPROM collects sixteen 16-byte blocks into readArray, and recreateAllStrings consumes it
 * front to back in the same order, filling the boxes and copying sensitivities, matrix and output
 * map into configClass. The two byte lists are shared state, so the encode and decode orders must
 * stay identical; other buttons load presets or save and load the box texts as XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ProgrammerModule;
using SensorModule;
using HelperLibrary;
using SensorModule.Functions.Program_Ext_EEPROM;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using EvalkitSoftware.Properties;

namespace EvalkitSoftware.View.Dialogs
{
    public partial class extEEPROM : Form
    {
        /// <summary>
        /// Set only by recreateAllStrings from the decoded short-name field, so it stays null until
        /// a read has run, and it keeps that field's zero padding as NUL characters.
        /// </summary>
        private string sensorShortName;
        /// <summary>
        /// Device through which every EEPROM command is issued via AccessFunction; the constructor
        /// stores the reference it was given.
        /// </summary>
        private Programmer mProgrammer;
        /// <summary>
        /// Filled by createArrays and emptied from the front by sendAllDataToMCU; burnExtEEPROM
        /// clears it first so bytes left by an earlier failed burn are not sent.
        /// </summary>
        private List<byte> byteArrayToSend; //for sending
        /// <summary>
        /// Filled by readAllEEPROM and consumed from the front by each recreate helper, so each
        /// helper's offset comes only from how many bytes the helpers before it removed.
        /// </summary>
        private List<byte> readArray; //for reading
        /// <summary>
        /// Created only when the constructor finds configClass.extEEPROMPresent set.
        /// </summary>
        ToolTip toolTip;

        /// <summary>
        /// These sizes are only summed by checkNoOfChars; the widths actually written and read are
        /// the boxes' MaxLength values set in configTBs, so a change must be made in both places.
        /// </summary>
        uint maxPCBVersion = 4;

        uint maxPCBDescription = 48;

        uint maxPCBTimestamp = 8;

        uint maxSensorShort = 7;

        uint maxSensorLong = 25;

        uint maxSensorOperatingVoltage = 4;

        /// <summary>
        /// One byte for the output mapping, 4 for the PCB sensing structure value, 12 for three
        /// sensitivities and 36 for nine matrix entries, each number taking four bytes.
        /// </summary>
        uint noBytesSensorConfig = 1;

        uint noBytesPCBTransferFunction = 4;

        uint noBytesTransferFunction = 12;

        uint noBytesSensorCrossCoupling = 36;
        
        /// <summary>
        /// Controls must exist before they are hidden or given MaxLength, and both lists must exist
        /// before readAllEEPROM fills readArray. The device is read only when
        /// configClass.extEEPROMPresent is already set; otherwise the boxes start empty and no
        /// tooltips are made.
        /// </summary>
        public extEEPROM(ref Programmer device)
        {
            InitializeComponent();
            hideFirstTwoRows();
            mProgrammer = device;
            configWindow();
            configTBs();
            checkNoOfChars();
            byteArrayToSend = new List<byte>();
            readArray = new List<byte>();

            if (configClass.extEEPROMPresent)
            {
                readAllEEPROM();
                recreateAllStrings();
                initToolTip();
            }
        }

        /// <summary>
        /// The version and description boxes are only hidden: createArrays still writes them and
        /// recreateAllStrings still reads them, so their 4 + 48 bytes keep their place at the start
        /// of the record.
        /// </summary>
        private void hideFirstTwoRows()
        {
            this.label1.Visible = false;
            this.label2.Visible = false;
            this.tbPCBVersion.Visible = false;
            this.tbPCBDescription.Visible = false;
        }

        private void initToolTip()
        {
            // Create the ToolTip.
            toolTip = new ToolTip();

            // Set up the ToolTip text for the label and the picture box.
            toolTip.SetToolTip(this.lbMatrix, "Press question mark for help");
            toolTip.SetToolTip(this.pbQuestion, "Press for help");
        }

        private void lbMatrix_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the short name from the last decode, NUL padding included, or null if no decode
        /// has run.
        /// </summary>
        public String getSensorShortName()
        {
            return sensorShortName;
        }

        /// <summary>
        /// Sums the sizes listed in the fields: 4+48+8+7+25+1+4+12+36+4 = 149, against the 256 bytes
        /// readAllEEPROM reads less the 4-byte unique ID.
        /// </summary>
        private void checkNoOfChars()
        {
            uint noBytes = 0;
            noBytes += maxPCBVersion;
            noBytes += maxPCBDescription;
            noBytes += maxPCBTimestamp;
            noBytes += maxSensorShort;
            noBytes += maxSensorLong;
            noBytes += noBytesSensorConfig;
            noBytes += noBytesPCBTransferFunction;
            noBytes += noBytesTransferFunction;
            noBytes += noBytesSensorCrossCoupling;
            noBytes += maxSensorOperatingVoltage;

            if (noBytes > (256 - 4))
            {
                MessageBox.Show("EEPROM Limit exceeded");
            }
        }

        private void configWindow()
        {
            this.Icon = Resources.cs_icon;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "PCB EEPROM";
            MaximizeBox = false;
            MinimizeBox = false;
        }

        /// <summary>
        /// MaxLength here is the byte width of each ASCII field in the record: createArrayFromText
        /// pads to it and recreateArrays reads exactly that many bytes.
        /// </summary>
        private void configTBs()
        {
            tbPCBVersion.MaxLength = 4;
            tbPCBDescription.MaxLength = 48;
            tbPCBTimestamp.MaxLength = 8;
            tbSensorShort.MaxLength = 7;
            tbSensorLong.MaxLength = 25;
            tbOperatingVoltage.MaxLength = 4;
        }

        /// <summary>
        /// Defines the record layout: 4+48+8+7+25+4 bytes of ASCII, then 13 four-byte numbers
        /// (sensing structure, three sensitivities, matrix S11 to S33 row by row), one
        /// output-mapping byte and the four-byte ID, 153 bytes in all. recreateAllStrings must read
        /// in this exact order.
        /// </summary>
        private void createArrays()
        {
            createArrayFromText(tbPCBVersion);
            createArrayFromText(tbPCBDescription);
            createArrayFromText(tbPCBTimestamp);
            createArrayFromText(tbSensorShort);
            createArrayFromText(tbSensorLong);
            createArrayFromText(tbOperatingVoltage);

            createNumberFromText(tbPCBSensingStructure);
            
            createNumberFromText(tbSensitivityS1);
            createNumberFromText(tbSensitivityS2);
            createNumberFromText(tbSensitivityS3);

            createNumberFromText(tbS11);
            createNumberFromText(tbS12);
            createNumberFromText(tbS13);
            createNumberFromText(tbS21);
            createNumberFromText(tbS22);
            createNumberFromText(tbS23);
            createNumberFromText(tbS31);
            createNumberFromText(tbS32);
            createNumberFromText(tbS33);

            // Convert.ToByte throws on text that is not a number from 0 to 255; nothing catches it
            // here, so encoding stops before any block is sent and btnBurn_Click reports the
            // failure.
            addDataToEEPROM(Convert.ToByte(tbSensorOutputMapping.Text));

            // The ID comes last and is the 4 bytes checkNoOfChars leaves out of its sum.
            createUniqueIDArray(tbUniqueCode);
        }

        /// <summary>
        /// A sensor value of 0..2 selects the box, and other values change nothing. "0.##" keeps a
        /// leading zero, so 0.5 becomes "0.5" and 0 becomes "0".
        /// </summary>
        public void setSensitivitySensor(ushort sensor, float mvperamp)
        {
            if(sensor == 0)
                this.tbSensitivityS1.Text = mvperamp.ToString("0.##");
            if(sensor == 1)
                this.tbSensitivityS2.Text = mvperamp.ToString("0.##");
            if(sensor == 2)
                this.tbSensitivityS3.Text = mvperamp.ToString("0.##");
        }


        /// <summary>
        /// Each call removes its field's bytes from the front of readArray, so the order must match
        /// createArrays call for call. The clear at the end drops the bytes past the 153 used, 103
        /// of them after a full 256-byte read.
        /// </summary>
        private void recreateAllStrings()
        {
            recreateArrays(tbPCBVersion);
            recreateArrays(tbPCBDescription);
            recreateArrays(tbPCBTimestamp);
            sensorShortName = recreateArrays(tbSensorShort);                       
            recreateArrays(tbSensorLong);
            recreateArrays(tbOperatingVoltage);

            // The sensing-structure value only fills its box; the other numbers are also copied
            // into configClass.
            recreateNumbers(tbPCBSensingStructure, 2);

            configClass.mvPerAmpSensor1 = (float)recreateNumbers(tbSensitivityS1, 2);
            configClass.mvPerAmpSensor2 = (float)recreateNumbers(tbSensitivityS2, 2);
            configClass.mvPerAmpSensor3 = (float)recreateNumbers(tbSensitivityS3, 2);

            configClass.s11 = recreateNumbers(tbS11, 4);
            configClass.s12 = recreateNumbers(tbS12, 4);
            configClass.s13 = recreateNumbers(tbS13, 4);
            configClass.s21 = recreateNumbers(tbS21, 4);
            configClass.s22 = recreateNumbers(tbS22, 4);
            configClass.s23 = recreateNumbers(tbS23, 4);
            configClass.s31 = recreateNumbers(tbS31, 4);
            configClass.s32 = recreateNumbers(tbS32, 4);
            configClass.s33 = recreateNumbers(tbS33, 4);

            // The box shows the raw byte, 255 included, while configClass.outputMap gets 0 in
            // place of 0xFF.
            configClass.outputMap = checkForDefaultValueOutputMap(recreateData(tbSensorOutputMapping));

            recreateUniqueID(tbUniqueCode);            
            readArray.Clear();
        }

        private byte checkForDefaultValueOutputMap(byte value)
        {
            if(value == 0xFF)
            { return 0; }
            else
            { return value; }
        }

        /// <summary>
        /// Takes exactly one byte, the output mapping, and shows it as a decimal number.
        /// </summary>
        private byte recreateData(TextBox tb)
        {
            byte[] temp;

            temp = readArray.GetRange(0, 1).ToArray();
            readArray.RemoveRange(0, 1);

            byte tempValue = temp[0];

            tb.Text = (tempValue).ToString();

            return tempValue;
        }

        /// <summary>
        /// Little-endian, matching createUniqueIDArray: bytes 0x02 0x01 0x00 0x00 give 0x0102 =
        /// 258.
        /// </summary>
        private uint recreateUniqueID(TextBox tb)
        {
            uint tempValue;
            byte[] temp;

            temp = readArray.GetRange(0, 4).ToArray();
            readArray.RemoveRange(0, 4);

            tempValue = ((uint)temp[3] << 24);
            tempValue += ((uint)temp[2] << 16);
            tempValue += ((uint)temp[1] << 8);
            tempValue += ((uint)temp[0]);

            tb.Text = tempValue.ToString();

            return tempValue;
        }

        /// <summary>
        /// Writes the ID low byte first, so 258 becomes 0x02 0x01 0x00 0x00. Text that is not a
        /// whole number from 0 to 4294967295, such as the "YYYYMMDD01" preset, is replaced by "0"
        /// and written as four zero bytes.
        /// </summary>
        private void createUniqueIDArray(TextBox tb)
        {
            try
            {
                uint uint32Value = Convert.ToUInt32(tb.Text);
                byte[] uint32Array = new byte[4];

                uint32Array[0] = (byte)(uint32Value & 0xff);
                uint32Array[1] = (byte)((uint32Value >> 8) & 0xff);
                uint32Array[2] = (byte)((uint32Value >> 16) & 0xff);
                uint32Array[3] = (byte)((uint32Value >> 24) & 0xff);

                byteArrayToSend.AddRange(uint32Array);
            }
            catch
            {
                tb.Text = "0";
                uint uint32Value = Convert.ToUInt32(tb.Text);
                byte[] uint32Array = new byte[4];

                uint32Array[0] = (byte)(uint32Value & 0xff);
                uint32Array[1] = (byte)((uint32Value >> 8) & 0xff);
                uint32Array[2] = (byte)((uint32Value >> 16) & 0xff);
                uint32Array[3] = (byte)((uint32Value >> 24) & 0xff);

                byteArrayToSend.AddRange(uint32Array);
            }
        }

        /// <summary>
        /// Every field takes exactly MaxLength bytes: the text is ASCII-encoded into a zeroed
        /// buffer, so a 7-character short name fills its field while "3.3" in the 4-byte voltage
        /// field is followed by one zero byte.
        /// </summary>
        private void createArrayFromText(TextBox tb)
        {
            byte[] retArray = new byte[tb.MaxLength];

            ushort index = 0;

            foreach (Byte b in Encoding.ASCII.GetBytes(tb.Text))
            {
                retArray[index] = b;
                index++;
            }

            byteArrayToSend.AddRange(retArray);
        }

        private void addDataToEEPROM(Byte data)
        {
            byteArrayToSend.Add(data);
        }

        /// <summary>
        /// Stores a number as two big-endian ushorts: the whole part, then the fraction digits
        /// reversed. Leading zeros of the fraction survive and trailing ones are dropped: "1.05"
        /// stores fraction 50, "258.1" gives 0x01 0x02 0x00 0x01, and "1.50" stores 5 and reads
        /// back as 1.5.
        /// </summary>
        private void createNumberFromText(TextBox tb)
        {
            try
            {
                ushort intValue = 0;
                ushort fracValue = 0;
                string[] strArray = tb.Text.Split('.');

                //Accepting commas and points as fraction seperator
                if (strArray.Length != 2)
                {
                    if (strArray.Length == 1)
                    {
                        // With no dot the text is split on commas instead, so "1,5" is read as
                        // 1.5; text with neither separator gives one part and a fraction of 0.
                        strArray = tb.Text.Split(',');
                    }
                    else
                    {
                        throw new System.Exception();
                    }
                }

                if (strArray.Length == 2)
                {
                    // Each part must parse as a ushort, so a whole part or a reversed fraction
                    // above 65535 throws and ends in the catch.
                    char[] fracArray = strArray[1].ToCharArray();
                    Array.Reverse(fracArray);
                    strArray[1] = new string(fracArray);

                    intValue = Convert.ToUInt16(strArray[0]);
                    fracValue = Convert.ToUInt16(strArray[1]);
                }
                else
                {
                    intValue = Convert.ToUInt16(strArray[0]);
                    fracValue = 0;
                }

                byte[] valueArray = new byte[4];

                // High byte first in each half: 1.333 becomes 0x00 0x01 0x01 0x4D.
                valueArray[0] = (byte)((intValue & 0xFF00) >> 8);
                valueArray[1] = (byte)(intValue & 0x00FF);
                valueArray[2] = (byte)((fracValue & 0xFF00) >> 8);
                valueArray[3] = (byte)(fracValue & 0x00FF);

                byteArrayToSend.AddRange(valueArray);
            }
            catch (System.Exception ex)
            {
                // On any parse error, including empty text or more than one dot, the box is reset
                // to "0.0" and that value's four zero bytes are added, keeping the layout.
                MessageBox.Show("Error" + ex.ToString());
                tb.Text = "0.0";
                byteArrayToSend.AddRange(new byte[4]);
            }
        }

        /// <summary>
        /// Empties byteArrayToSend into 16-byte blocks at addresses 0, 16, 32 and so on. 153 bytes
        /// give ceil(153/16) = 10 blocks up to address 144, the last padded with 7 zero bytes. The
        /// address is cast to a byte, so only the first 16 blocks get distinct addresses.
        /// </summary>
        private void sendAllDataToMCU()
        {
            int noOfTransfers = (int)Math.Ceiling((float)byteArrayToSend.Count / 16);

            for (ushort i = 0; i < noOfTransfers; i++)
            {
                byte[] dataArray = new byte[16];
                for (ushort j = 0; j < 16; j++)
                {
                    if (byteArrayToSend.Count > 0)
                    {
                        dataArray[j] = byteArrayToSend[0];
                        byteArrayToSend.RemoveAt(0);
                    }
                    else
                    {
                        dataArray[j] = 0;
                    }
                }

                sendArrayToEEPROM(dataArray, (byte)(i * 16));
                System.Threading.Thread.Sleep(20);
            }
        }
        /// <summary>
        /// Issues the burn command, then a sendData payload of the start address followed by the 16
        /// data bytes, 17 bytes in all; every block repeats both steps.
        /// </summary>
        private void sendArrayToEEPROM(byte[] data, byte startAddress)
        {
            DeviceFunction burnExtEEPROMCommand = new burnEXTEeprom();
            mProgrammer.AccessFunction(ref burnExtEEPROMCommand);

            List<byte> dataList = new List<byte> { startAddress };
            dataList.AddRange(data);

            burnExtEEPROMCommand = new sendData(dataList.ToArray());
            mProgrammer.AccessFunction(ref burnExtEEPROMCommand);
        }

        /// <summary>
        /// The block address is sent twice in the request. Any exception yields a block of 16 zero
        /// bytes in place of the device's reply.
        /// </summary>
        private byte[] readExt(byte address)
        {
            try
            {
                DeviceFunction readExtEEPROMCommand = new readEXTEeprom();
                mProgrammer.AccessFunction(ref readExtEEPROMCommand);

                readExtEEPROMCommand = new sendData(new Byte[] { address, address });
                mProgrammer.AccessFunction(ref readExtEEPROMCommand);

                System.Threading.Thread.Sleep(10);

                readExtEEPROMCommand = new getEXTEEPROMRegValue();
                mProgrammer.AccessFunction(ref readExtEEPROMCommand);

                // readAllEEPROM appends this as one block, so the record offsets hold only if it
                // is 16 bytes long.
                return readExtEEPROMCommand.DataIn.ToArray();
            }
            catch
            {
                return new byte[16];
            }
        }

        /// <summary>
        /// Burns, then reads the record back and refills the boxes, so they show what the device
        /// returned rather than what was typed; "258.1", for example, comes back as "258.10". Any
        /// exception from the presence check, encoding, writing or reading is caught below, which
        /// also re-enables the button.
        /// </summary>
        private void btnBurn_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkIfExtEEPROMIsPresent())
                {
                    btnBurn.Enabled = false;
                    // burnExtEEPROM writes nothing unless configClass.extEEPROMPresent is set, but
                    // the read-back after it still runs.
                    burnExtEEPROM();
                    System.Threading.Thread.Sleep(100);
                    readAllEEPROM();
                    System.Threading.Thread.Sleep(50);
                    recreateAllStrings();
                    btnBurn.Enabled = true;
                    Singleton<Logger>.Instance.Log("Finished", Logger.LogLevel.INFORMATION);
                }
                else
                {
                    MessageBox.Show("EXT EEPROM not found! Please connect the board and try again!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                MessageBox.Show("Failed to burn EXT EEPROM\nDisconnect board and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnBurn.Enabled = true;
            }
        }

        /// <summary>
        /// Only a first reply byte of 1 counts as present; 0 and every other value give false.
        /// </summary>
        private bool checkIfExtEEPROMIsPresent()
        {
            DeviceFunction checkExtEEPROMCommand = new checkIfEEPROMPresent();
            mProgrammer.AccessFunction(ref checkExtEEPROMCommand);

            if (checkExtEEPROMCommand.DataIn[0] == 1)
            { return true; }
            else if (checkExtEEPROMCommand.DataIn[0] == 0)
            { return false; } 

            return false;
        }        

        /// <summary>
        /// Both lists are cleared so the encoded record starts at offset 0 and no earlier bytes are
        /// sent. Encoding finishes before the first block is written, so an exception while
        /// encoding writes nothing.
        /// </summary>
        public void burnExtEEPROM()
        {
            if (configClass.extEEPROMPresent)
            {
                byteArrayToSend.Clear();
                readArray.Clear();

                createArrays();
                sendAllDataToMCU();
            }
        }

        /// <summary>
        /// Reads only after a live presence check; unlike the constructor, it does not look at
        /// configClass.extEEPROMPresent.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (checkIfExtEEPROMIsPresent())
            {
                readAllEEPROM();
                recreateAllStrings();
            }
        }

        /// <summary>
        /// Reads the blocks at 0x00, 0x10, ..., 0xF0 into readArray, cleared first so that bytes a
        /// failed decode left behind do not shift the layout.
        /// </summary>
        private void readAllEEPROM()
        {
            readArray.Clear();
            for (ushort i = 0; i < 16; i++)
            {
                // i * 0x10 runs from 0x00 to 0xF0, so the sixteen blocks cover all 256 byte
                // addresses.
                byte address = (byte)(i * 0x10);
                readArray.AddRange(readExt(address));
            }
        }

        /// <summary>
        /// Reads exactly MaxLength bytes. The zero padding written by createArrayFromText decodes
        /// to NUL characters that stay in the box text, and burning that text encodes them back to
        /// zeros, so the field round-trips.
        /// </summary>
        private string recreateArrays(TextBox tb)
        {
            byte[] temp;

            temp = readArray.GetRange(0, tb.MaxLength).ToArray();
            readArray.RemoveRange(0, tb.MaxLength);

            string tempValue = Encoding.ASCII.GetString(temp);

            tb.Text = tempValue;

            return tempValue;
        }

        /// <summary>
        /// Reverses createNumberFromText: bytes 0x00 0x01 0x00 0x32 give "1" and "50", which
        /// reverses to "05", i.e. 1.05. The value is parsed with the invariant culture but shown
        /// in the current culture, so in comma-decimal cultures the box shows a comma, which
        /// createNumberFromText accepts.
        /// </summary>
        private double recreateNumbers(TextBox tb, ushort noDecimals)
        {
            double tempValue;
            byte[] temp;
            string intPart;
            string fracPart;
            
            temp = readArray.GetRange(0, 4).ToArray();
            readArray.RemoveRange(0, 4);

            intPart = ((temp[0] << 8) + temp[1]).ToString();
            fracPart = ((temp[2] << 8) + temp[3]).ToString();
            char[] fracArray = fracPart.ToCharArray();
            Array.Reverse(fracArray);
            fracPart = new string(fracArray);
            // A fraction of 0 reads as "x.0", so the preset 10 comes back as 10 and shows as
            // "10.00" for a sensitivity or "10.0000" for a matrix entry.
            tempValue = Convert.ToDouble(intPart + "." + fracPart, CultureInfo.InvariantCulture);

            // The box shows at least noDecimals decimals and every stored one, without group
            // separators, so a later burn writes the stored value back: 1.333 shows as "1.333".
            tb.Text = tempValue.ToString("0." + new string('0', noDecimals) + "###");

            return tempValue;
        }

        /// <summary>
        /// Escape closes the dialog, and the key is still passed to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens the cross-coupling help modally, blocking this dialog until it closes.
        /// </summary>
        private void pbQuestion_Click(object sender, EventArgs e)
        {
            crossCouplingHelp ch = new crossCouplingHelp();
            ch.ShowDialog();
        }

        /// <summary>
        /// The ID is parsed as 32-bit like createUniqueIDArray writes it, and non-numbers restart at
        /// 1.
        /// </summary>
        private void btn_4971_std_Click(object sender, EventArgs e)
        {
            //Shows the standard settings for TLI4971 A120 T5 E0001 
            //and autoincrements the unique ID number
            tbPCBVersion.Text = "1.0";
            tbPCBDescription.Text = "3phase TLI4971 Evaluation Board - ES A21";
            tbPCBTimestamp.Text = "20190520";
            tbSensorShort.Text = "TLI4971";
            tbSensorLong.Text = "TLI4971-A120T5-E0001";
            tbSensorOutputMapping.Text = "0";
            tbPCBSensingStructure.Text = "258.1";

            tbSensitivityS1.Text = "10";
            tbSensitivityS2.Text = "10";
            tbSensitivityS3.Text = "10";
            tbOperatingVoltage.Text = "3.3";

            tbS11.Text = "10";
            tbS12.Text = "0";
            tbS13.Text = "0";

            tbS21.Text = "0";
            tbS22.Text = "10";
            tbS23.Text = "0";

            tbS31.Text = "0";
            tbS32.Text = "0";
            tbS33.Text = "10";
            

            uint unqiueIDTemp;

            try
            {
                unqiueIDTemp = Convert.ToUInt32(tbUniqueCode.Text);
                unqiueIDTemp += 1;
            }
            catch
            {
                unqiueIDTemp = 1;
            }
            
            tbUniqueCode.Text = unqiueIDTemp.ToString();

        }

        /// <summary>
        /// Saves the box texts as typed, not the encoded bytes, so values that would fail encoding
        /// are kept in the file and only checked at burn time. Cancelling writes nothing, and
        /// StreamWriter overwrites an existing file of the chosen name.
        /// </summary>
        private void btn_eeprom_save_Click(object sender, EventArgs e)
        {
         EXTEEPROMConfig ee = new EXTEEPROMConfig();
            
            ee.PCBVersion               = tbPCBVersion.Text;
            ee.PCBDescription           = tbPCBDescription.Text;
            ee.PCBTimestamp             = tbPCBTimestamp.Text;
            ee.SensorShort              = tbSensorShort.Text;
            ee.SensorLong               = tbSensorLong.Text;
            ee.SensorOutputMapping      = tbSensorOutputMapping.Text;
            ee.PCBSensingStructure      = tbPCBSensingStructure.Text;
            ee.SensitivityS1             = tbSensitivityS1.Text;
            ee.SensitivityS2             = tbSensitivityS2.Text;
            ee.SensitivityS3             = tbSensitivityS3.Text;
            ee.OperatingVoltage         = tbOperatingVoltage.Text;
            ee.S11                      = tbS11.Text;
            ee.S12                      = tbS12.Text;
            ee.S13                      = tbS13.Text;
            ee.S21                      = tbS21.Text;
            ee.S22                      = tbS22.Text;
            ee.S23                      = tbS23.Text;
            ee.S31                      = tbS31.Text;
            ee.S32                      = tbS32.Text;
            ee.S33                      = tbS33.Text;
            ee.UniqueCode               = tbUniqueCode.Text;


            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "XML-File | *.xml";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(EXTEEPROMConfig));
                using (TextWriter TxWriter = new StreamWriter(saveFileDialog.FileName))
                {
                    xmlSerializer.Serialize(TxWriter, ee);
                }
            }
        }

        /// <summary>
        /// Fills the boxes only; nothing reaches the device until Burn. The reader rejects a
        /// document that contains a DTD and resolves no external references.
        /// </summary>
        private void btn_eeprom_load_Click(object sender, EventArgs e)
        {
            EXTEEPROMConfig ee = new EXTEEPROMConfig();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(EXTEEPROMConfig));

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML-File | *.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (StreamReader Sr = new StreamReader(openFileDialog.FileName))
                {
                    using (XmlReader xmlReader = XmlReader.Create(Sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    {
                        ee = (EXTEEPROMConfig)xmlSerializer.Deserialize(xmlReader);
                    }

                    tbPCBVersion.Text            = ee.PCBVersion;
                    tbPCBDescription.Text        = ee.PCBDescription;
                    tbPCBTimestamp.Text          = ee.PCBTimestamp;
                    tbSensorShort.Text           = ee.SensorShort;
                    tbSensorLong.Text            = ee.SensorLong;
                    tbSensorOutputMapping.Text   = ee.SensorOutputMapping;
                    tbPCBSensingStructure.Text    = ee.PCBSensingStructure;
                    tbSensitivityS1.Text          = ee.SensitivityS1;
                    tbSensitivityS2.Text          = ee.SensitivityS2;
                    tbSensitivityS3.Text          = ee.SensitivityS3;
                    tbOperatingVoltage.Text      = ee.OperatingVoltage;
                    tbS11.Text                   = ee.S11;
                    tbS12.Text                   = ee.S12;
                    tbS13.Text                   = ee.S13;
                    tbS21.Text                   = ee.S21;
                    tbS22.Text                   = ee.S22;
                    tbS23.Text                   = ee.S23;
                    tbS31.Text                   = ee.S31;
                    tbS32.Text                   = ee.S32;
                    tbS33.Text                   = ee.S33;
                    tbUniqueCode.Text            = ee.UniqueCode;
                }
            }
        }

        /// <summary>
        /// Fills in placeholder text. "YYYYMMDD" fits the 8-byte timestamp as plain ASCII, but
        /// "YYYYMMDD01" is not a number, so a burn resets the ID box to "0" and writes zero. Unlike
        /// btn_4971_std_Click, the ID is not incremented.
        /// </summary>
        private void btnTLE4972Std_Click(object sender, EventArgs e)
        {
            //Shows the standard settings for TLE4972 
            tbPCBVersion.Text = "1.0";
            tbPCBDescription.Text = "TLE4972 EVAL XXX X";
            tbPCBTimestamp.Text = "YYYYMMDD";
            tbSensorShort.Text = "TLE4972";
            tbSensorLong.Text = "TLE4972-XXXXXX";
            tbSensorOutputMapping.Text = "0";
            // "15.233" stores fraction 332 and reads back as 15.233; each "1.333" stores fraction
            // 333.
            tbPCBSensingStructure.Text = "15.233";

            tbSensitivityS1.Text = "1.333";
            tbSensitivityS2.Text = "1.333";
            tbSensitivityS3.Text = "1.333";
            tbOperatingVoltage.Text = "3.3";

            tbS11.Text = "1.333";
            tbS12.Text = "0";
            tbS13.Text = "0";

            tbS21.Text = "0";
            tbS22.Text = "1.333";
            tbS23.Text = "0";

            tbS31.Text = "0";
            tbS32.Text = "0";
            tbS33.Text = "1.333";

            tbUniqueCode.Text = "YYYYMMDD01".ToString();
        }
    }
}
