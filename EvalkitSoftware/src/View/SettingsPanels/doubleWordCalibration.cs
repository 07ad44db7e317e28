/*
 * Calibrates the gain and offset of one of three sensors on the connected device and writes the
 * results into its EEPROM. Pressing Vout@Itest records outputs with a test current at gain code
 * words 210 and 570. Pressing Offset Voltage records outputs at 0A at the same two gains, then
 * records outputs at offset code words 40 and -40 with the interpolated target gain set. In
 * default mode each step reads from the sensor; in manual mode the values are typed one box at a
 * time. From these readings the target gain code word, a new g_base with rescaled temperature
 * coefficients and a new o_base are computed into shared fields, and Burn EEPROM writes them into
 * a freshly read EEPROM image. Starting values and a baseline temperature are read first, and
 * burning is disabled when results are out of range or the temperature has moved by more than 10
 * degrees.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HelperLibrary;
using SensorModule;
using MemoryModule;

namespace EvalkitSoftware.View.SettingsPanels
{
    public partial class doubleWordCalibration : UserControl
    {
        #region constants
        const double sensitivityConst = 0.007763110343898501;
        const double fsrConst = 1200.0;
        #endregion

        #region global variables
        /// <summary>
        /// Device handle passed by reference to the constructor; every register, EEPROM and
        /// temperature access goes through it.
        /// </summary>
        currentSensor mDevice;
        string saveCalibrationDataLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        const ushort averageDimension = 1000;
        //used to read data from the sensor
        getDataFromSensor sampleSensor;
        /// <summary>
        /// Index of the sensor chosen in cbSensorSelect (0 to 2), kept in step by
        /// cbSensorSelect_SelectedIndexChanged and used for reading starting values, sampling and
        /// burning.
        /// </summary>
        ushort selectedSensor;
        /// <summary>
        /// Calibration results: newGBase is set by calculateTemperatureCompensation and newOBase by
        /// calculateNewOBase, and both are range-checked before burning.
        /// </summary>
        ushort newGBase;
        short newOBase;
        /// <summary>
        /// Values read by readInitialValues; oBase is the base to which the change in offset code
        /// word is added.
        /// </summary>
        ushort gBase;
        short oBase;
        /// <summary>
        /// Gain and offset code words in effect before calibration; the target code words are
        /// compared with these to get the change.
        /// </summary>
        ushort oldGainCodeWord;
        short oldOffsetCodeWord;

        /// <summary>
        /// Starting g_base and temperature coefficients; readInitialValues divides the coefficients
        /// by 2^11, 2^22 and 2^35 so the polynomial can be evaluated directly in temperature
        /// counts.
        /// </summary>
        ushort initial_g_base;
        double initial_g_tc_tl;
        double initial_g_tc_tq;
        double initial_g_tc_tt;

        /// <summary>
        /// Outputs with the test current applied at gain code words 210 and 570, in volts.
        /// </summary>
        double voutItest210;
        double voutItest570;

        /// <summary>
        /// Outputs at 0A at gain code words 210 and 570, in millivolts, so they can be subtracted
        /// from the volt readings after multiplying those by 1000.
        /// </summary>
        double voutZero210;
        double voutZero570;

        /// <summary>
        /// Offset readings at offset code words 40 and -40; calculateNewOBase takes its inputs from
        /// tbOffset40 and tbOffsetMinus40 rather than from these fields.
        /// </summary>
        double vOffset40;
        double vOffsetMinus40;

        /// <summary>
        /// Interpolated gain code word and zero-crossing offset code word, kept as doubles and
        /// truncated when written to the sensor.
        /// </summary>
        double targetGainCodeWord;
        double targetOffsetCodeWord;

        /// <summary>
        /// EEPROM image read and patched by updateEEPROMContent; btnBurn_Click burns this object.
        /// </summary>
        Memory newEEPDev;

        /// <summary>
        /// Baseline set in btnVout_Click; btnOffsetHandler compares the temperature after sampling
        /// against it.
        /// </summary>
        double initialTemperature;

        /// <summary>
        /// New temperature coefficients in register scale, set by calculateTemperatureCompensation
        /// and packed by updateEEPROMContent.
        /// </summary>
        short new_g_tc_tl;
        short new_g_tc_tq;
        short new_g_tc_tt;

        /// <summary>
        /// targetGainCodeWord minus oldGainCodeWord, rounded to three decimals;
        /// calculateTemperatureCompensation shifts the room-temperature code word by this amount.
        /// </summary>
        double deltaBase;
        #endregion

        public doubleWordCalibration(ref currentSensor sensor)
        {
            InitializeComponent();
            // configGUI sets SelectedIndex to 0, which raises the selection handler while mDevice
            // is still null, so the starting values are read explicitly at the end, once the
            // device and the sampler exist.
            configGUI();

            mDevice = sensor;
            sampleSensor = new getDataFromSensor(ref mDevice);

            // Only Vout@Itest is available at start; each later step is enabled when the one
            // before it completes.
            btnBurn.Enabled = false;
            btnOffsetVoltage.Enabled = false;

            lbInstructions.Text = "Apply test current and press Vout@Itest button";
            
            readInitialValues();
        }

        #region user controls
        /// <summary>
        /// Writes a gain code word to register 0x20 of the sensor chosen in the combo box, then
        /// sets bit 0x1000 of register 0x25 by read-modify-write so that register's other bits are
        /// kept. The local selectedSensor comes from the combo box, not from the field. The pauses
        /// total about 420 ms, so every call blocks the UI thread for that long.
        /// </summary>
        private void setGainCodeWord(ushort codeVal)
        {
            byte selectedSensor = (byte)(cbSensorSelect.SelectedIndex);
            mDevice.enableTestMode(selectedSensor);
            mDevice.setRegister(selectedSensor, 0x20, codeVal);
            Thread.Sleep(150);
            ushort reg25 = mDevice.readRegister(selectedSensor, 0x25);
            Thread.Sleep(20);
            reg25 |= 0x1000;
            mDevice.setRegister(selectedSensor, 0x25, reg25);
            Thread.Sleep(250);
        }

        /// <summary>
        /// Sets offset codeword
        /// </summary>
        /// <param name="codeVal"></param>
        private void setOffsetCodeWord(ushort codeVal)
        {
            // Same sequence as setGainCodeWord but writes register 0x21; callers pass 0x28 (40)
            // and 0xA8 (168) for the steps their messages call 40 and -40.
            byte selectedSensor = (byte)(cbSensorSelect.SelectedIndex);
            mDevice.enableTestMode(selectedSensor);
            //setting offset matrix
            mDevice.setRegister(selectedSensor, 0x21, codeVal);
            Thread.Sleep(150);
            //first trigger
            ushort reg25 = mDevice.readRegister(selectedSensor, 0x25);
            Thread.Sleep(20);
            reg25 |= 0x1000;
            mDevice.setRegister(selectedSensor, 0x25, reg25);
            Thread.Sleep(250);
        }

        private void testValues()
        {
            tbVout210.Text = "0.5845";
            tbTargetTransfer.Text = "1.5";
        }

        private void configGUI()
        {
            // Initial state before a device is attached; setting SelectedIndex last raises the
            // selection handler, which sets selectedSensor to 0.
            gBase = 0;
            newGBase = 0;
            selectedSensor = 0;
            addToolTipToButtons();
            cbSensorSelect.SelectedIndex = 0;
        }

        /// <summary>
        /// Parses a box's text as a double after turning commas into points, so 1,5 and 1.5 both
        /// give 1.5 in any culture. On empty or bad text it writes 0 back into the box and returns
        /// 0, which also raises that box's TextChanged.
        /// </summary>
        double convertTextToFloat(Control box)
        {
            try
            {
                return System.Double.Parse(box.Text.Replace(',','.'),CultureInfo.InvariantCulture);
            }
            catch
            {
                box.Text = "0";
                return 0;
            }
        }

        /// <summary>
        /// Checks the output mode of the sensor in case values are asymetric for some reason.
        /// </summary>
        void checkOutputModeEEP()
        {
            try
            {
                // Constructing the dialog with the flag set is the whole read; the dialog is
                // disposed without being shown. On any exception all three output modes are set to
                // 10, and calculateTargetGainCodeWord later compares that value against
                // fullyDifferential.
                EvalkitSoftware.View.Dialogs.simplifiedEEPROM eepDialog = new EvalkitSoftware.View.Dialogs.simplifiedEEPROM(ref mDevice,true);
                eepDialog.Dispose();
            }
            catch
            {
                Singleton<Logger>.Instance.Log("Error at reading eeprom. Default values of 10", Logger.LogLevel.WARNING);
                configClass.outputModeEEPS1 = 10;
                configClass.outputModeEEPS2 = 10;
                configClass.outputModeEEPS3 = 10;
            }
        }

        private void addToolTipToButtons()
        {
            // A separate ToolTip from the designer's toolTip1.
            ToolTip tp = new ToolTip();
            tp.SetToolTip(btnOffsetVoltage, "Press to get value from sensor");
            tp.SetToolTip(btnVout, "Press to get value from sensor");


        }





        #endregion
        #region event handlers
        private void btnBurn_Click(object sender, EventArgs e)
        {
            // Patches the EEPROM image first, then burns it to the sensor in selectedSensor and
            // reports the returned success flag. Burn is disabled afterwards whatever the result,
            // so a second burn needs a new calibration run; in manual mode the panel also returns
            // to its first step.
            updateEEPROMContent();
            Thread.Sleep(50);
            if (mDevice.burnEEPROM((byte)selectedSensor, newEEPDev))
                MessageBox.Show("Finished Burning EEPROM", "Succes", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Failed to burn EEPROM", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (cbManualEntry.Checked)
                resetGUIForManual();
            btnBurn.Enabled = false;
        }

        private void writeCalibrationHeader(ref fileLogging filelog)
        {
            filelog.writeLine("Calibration report");
            filelog.writeLine("Date:");
            filelog.writeLine(System.DateTime.Now.ToString());
            filelog.writeLine("");
            filelog.writeText("GBase");

        }

        private void tbTargetTransfer_TextChanged(object sender, EventArgs e)
        {
            // Parsing on every change replaces text that is not a number with 0 immediately.
            convertTextToFloat(tbTargetTransfer);
            
        }

        private void btnOffsetVoltage_Click(object sender, EventArgs e)
        {
            btnOffsetHandler();
        }

        private void btnOffsetHandler()
        {
            //secondary/manual mode
            if (cbManualEntry.Checked)
            {
                // Manual mode takes two presses, told apart by whether the -40 box is enabled. The
                // first press takes the +40 reading and moves the sensor to offset code word 168;
                // the second takes the -40 reading and finishes the calculation.
                if (!tbOffsetMinus40.Enabled)
                {
                    //just entered the first value
                    vOffset40 = convertTextToFloat(tbOffset40);
                    tbOffsetMinus40.Enabled = true;
                    tbOffset40.Enabled = false;
                    lbInstructions.Text = "Insert offset values for 0A current";
                    setOffsetCodeWord(168);
                    lbInstructions.Text += "\nOffset Code Word set to -40";
                    lbInstructions.Text += "\nCalculated Target Gain Code word is: " + ((ushort)targetGainCodeWord).ToString() + " and is set";
                    tbOffsetMinus40.Focus();
                }
                else if (tbOffsetMinus40.Enabled)
                {
                    vOffsetMinus40 = convertTextToFloat(tbOffsetMinus40);
                    //end of calibration
                    calculateNewGBase();
                    calculateNewOBase();
                    lbInstructions.Text = "New g_base value is: " + newGBase.ToString() + "\nNew o_base value is: " + newOBase.ToString() + "\nTo burn new values, press Burn button!";
                    btnOffsetVoltage.Enabled = false;
                    tbOffsetMinus40.Enabled = false;
                    // These limits match updateEEPROMContent: g_base must lie in 1..2047 and
                    // o_base in -126..126. newGBase is unsigned, so the <= 0 test only catches 0.
                    if (newGBase >= 2048 || newGBase <= 0 || newOBase >= 127 || newOBase <= -127)
                    {
                        lbInstructions.Text += "\nValues out of range";
                        btnBurn.Enabled = false;
                    }
                    else
                    {
                        btnBurn.Enabled = true;
                    }

                }
            }
            //default mode
            else
            {
                // Default mode takes all four 0A readings in one press. It reads the outputs at
                // gains 210 and 570 in mV, shown in the offset boxes, then sets the target gain
                // and reads the outputs at offset code words 40 and 168. The gain code word is
                // written again before each offset code word.
                setGainCodeWord(0x0D2);
                voutZero210 = sampleSensor.getValueFromSensorNoReset(tbOffset40, selectedSensor, "mV", 2500);
                setGainCodeWord(0x23A);
                voutZero570 = sampleSensor.getValueFromSensorNoReset(tbOffsetMinus40, selectedSensor, "mV", 2500);
                // Needs the Itest readings from btnVoutHandler and the zero readings just taken;
                // calculateNewGBase then uses the deltaBase this produces.
                calculateTargetGainCodeWord();
                calculateNewGBase();
                setGainCodeWord((ushort)targetGainCodeWord);
                setOffsetCodeWord(0x28);
                vOffset40 = sampleSensor.getValueFromSensorNoReset(tbOffset40, selectedSensor, "mV", 2500);
                setGainCodeWord((ushort)targetGainCodeWord);
                setOffsetCodeWord(0xA8);
                vOffsetMinus40 = sampleSensor.getValueFromSensorNoReset(tbOffsetMinus40, selectedSensor, "mV", 2500);
                // Reads tbOffset40 and tbOffsetMinus40 rather than the fields just assigned.
                calculateNewOBase();
                lbInstructions.Text = "New g_base value is: " + newGBase.ToString() + "\nNew o_base value is: " + newOBase.ToString() + "\nTo burn new values, press Burn EEPROM button!";
                if (newGBase >= 2048 || newGBase <= 0 || newOBase >= 127 || newOBase <= -127)
                {
                    lbInstructions.Text += "\nValues out of range";
                    btnBurn.Enabled = false;
                }
                else
                {
                    btnBurn.Enabled = true;
                }
            }

            // In both modes the temperature is checked after the step: it waits for 20 readouts,
            // then compares the selected sensor's last value with the one from btnVout_Click. A
            // change over 10 degrees disables Burn, overriding the range check above.
            tempReading tr = new tempReading(ref mDevice);

            while (tr.getNoReadouts() < 20)
            {
                Thread.Sleep(10);
            }
            double tempNow = tr.getLastTemperature(selectedSensor);
            tr.stopReadout();
            tr.Close();
            tr = null;
            Singleton<Logger>.Instance.Log("temperature after readout: " + tempNow,Logger.LogLevel.DEBUG);
            if (Math.Abs(tempNow - initialTemperature) > 10)
            {
                MessageBox.Show("Temperature difference bigger than 10 degrees!\n EEPROM not updated!", "Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
                btnBurn.Enabled = false;
            }
            Singleton<Logger>.Instance.Log("Temperature difference from start to finish: " + Math.Abs(tempNow - initialTemperature), Logger.LogLevel.DEBUG);
        }

        private void readInitialValues()
        {
            // Runs first so the output mode flags are set before any target is computed. All
            // values come from the programByFeature dialog for selectedSensor, except the offset
            // code word, which is read without a sensor index. This runs at construction and on
            // every sensor change, replacing all starting values.
            checkOutputModeEEP();
            EvalkitSoftware.View.Dialogs.programByFeature pbf = new EvalkitSoftware.View.Dialogs.programByFeature(ref mDevice);
            gBase = pbf.getG_base(selectedSensor);
            oBase = pbf.getOBase(selectedSensor);
            oldGainCodeWord = pbf.getGain(selectedSensor);
            oldOffsetCodeWord = pbf.getOffsetCodeWord();
            initial_g_base = gBase;
            initial_g_tc_tl = pbf.getG_TC_TL(selectedSensor);
            initial_g_tc_tq = pbf.getG_TC_TQ(selectedSensor);
            initial_g_tc_tt = pbf.getG_TC_TT(selectedSensor);
            Singleton<Logger>.Instance.Log("initial_g_base: " +  initial_g_base.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("initial_g_tc_tl: " +  initial_g_tc_tl.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("initial_g_tc_tq: " +  initial_g_tc_tq.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("initial_g_tc_tt: " + initial_g_tc_tt.ToString(), Logger.LogLevel.DEBUG);
            // After this, gain code word = g_base + tl*T + tq*T^2 + tt*T^3 with T in counts;
            // calculateTemperatureCompensation multiplies back by the same powers.
            initial_g_tc_tl = initial_g_tc_tl / (Math.Pow(2, 11));
            initial_g_tc_tq = initial_g_tc_tq / (Math.Pow(2, 22));
            initial_g_tc_tt = initial_g_tc_tt / (Math.Pow(2, 35));
            Singleton<Logger>.Instance.Log("after dividing to 2s power: " +  initial_g_base.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("initial_g_base: " +  initial_g_base.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("initial_g_tc_tl: " +  initial_g_tc_tl.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("initial_g_tc_tq: " +  initial_g_tc_tq.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("initial_g_tc_tt: " + initial_g_tc_tt.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("old offset cw: " + oldOffsetCodeWord.ToString(), Logger.LogLevel.DEBUG);
        }


        /// <summary>
        /// Shifts the stored gain-versus-temperature curve so that, at the calibration temperature,
        /// it gives the old code word plus deltaBase, and rescales the other points by the same
        /// gain factor. The old polynomial is evaluated at four points and each code word is
        /// converted to a gain. All four gains are scaled by one factor, converted back to code
        /// words and fitted to new coefficients.
        /// </summary>
        private void calculateTemperatureCompensation()
        {
            //room temperature in counts
            ushort t1 = (ushort)((initialTemperature - 65) * 16 + 0x800);
            // t1 is the baseline temperature in counts: 25 degrees gives (25 - 65) * 16 + 2048 =
            // 1408. The old polynomial is evaluated at fixed counts 3408 and 2608, at t1 and at
            // 368, giving rounded old code words t2 to t5.
            double t2 = Math.Round(initial_g_base + (initial_g_tc_tl) * (3408) + (initial_g_tc_tq) * Math.Pow(3408, 2) + (initial_g_tc_tt) * Math.Pow(3408,3));
            double t3 = Math.Round(initial_g_base + (initial_g_tc_tl) * (2608) + (initial_g_tc_tq) * Math.Pow(2608, 2) + (initial_g_tc_tt) * Math.Pow(2608, 3));
            double t4 = Math.Round(initial_g_base + (initial_g_tc_tl) * (t1) + (initial_g_tc_tq) * Math.Pow(t1, 2) + (initial_g_tc_tt) * Math.Pow(t1, 3));
            double t5 = Math.Round(initial_g_base + (initial_g_tc_tl) * (368) + (initial_g_tc_tq) * Math.Pow(368, 2) + (initial_g_tc_tt) * Math.Pow(368, 3));
            
            Singleton<Logger>.Instance.Log("old_gain_cw_t1: " + t2.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("old_gain_cw_t2: " + t3.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("old_gain_cw_t3: " + t4.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("old_gain_cw_t4: " + t5.ToString(), Logger.LogLevel.DEBUG);

            // Gain from a code word is 15*2^13 / ((cw + 512) * 300) = 122880 / ((cw + 512) * 300);
            // for example, cw 512 gives 0.4. newGainRT uses the room-temperature code word plus
            // deltaBase.
            double newGainRT = ((15 * Math.Pow(2, 13)) / ((t4 + deltaBase + 0x200) * 300));
            Singleton<Logger>.Instance.Log("new_gainRT: " + newGainRT.ToString(), Logger.LogLevel.DEBUG);


            double oldGainT1 = (15 * Math.Pow(2, 13)) / ((t2 + 0x200) * 300);
            double oldGainT2 = (15 * Math.Pow(2, 13)) / ((t3 + 0x200) * 300);
            double oldGainT3 = (15 * Math.Pow(2, 13)) / ((t4 + 0x200) * 300);
            double oldGainT4 = (15 * Math.Pow(2, 13)) / ((t5 + 0x200) * 300);
            Singleton<Logger>.Instance.Log("old_gain_t1: " + oldGainT1.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("old_gain_t2: " + oldGainT2.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("old_gain_t3: " + oldGainT3.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("old_gain_t4: " + oldGainT4.ToString(), Logger.LogLevel.DEBUG);

            // Because every gain uses the same formula, this factor reduces to (t4 + 512) / (t4 +
            // deltaBase + 512), and each new code word becomes (t + 512) / factor - 512. For
            // example, t4 = 300 and deltaBase = 20 give a factor of 812/832, so t4 maps exactly to
            // 320, and every other point moves in proportion to its distance from -512.
            double correction_factor = newGainRT / oldGainT3;
            Singleton<Logger>.Instance.Log("correction_factor: " + correction_factor.ToString(),Logger.LogLevel.DEBUG);
            double newGainT1 = oldGainT1 * correction_factor;
            double newGainT2 = oldGainT2 * correction_factor;
            double newGainT3 = oldGainT3 * correction_factor;
            double newGainT4 = oldGainT4 * correction_factor;
            Singleton<Logger>.Instance.Log("new_gain_t1: " + newGainT1.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("new_gain_t2: " + newGainT2.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("new_gain_t3: " + newGainT3.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("new_gain_t4: " + newGainT4.ToString(), Logger.LogLevel.DEBUG);
            // Inverse of the gain formula, turning each scaled gain back into a code word.
            double newGainCodeWord_t1 = ((15 * Math.Pow(2, 13) / (300 * newGainT1)) - 0x200);
            double newGainCodeWord_t2 = ((15 * Math.Pow(2, 13) / (300 * newGainT2)) - 0x200);
            double newGainCodeWord_t3 = ((15 * Math.Pow(2, 13) / (300 * newGainT3)) - 0x200);
            double newGainCodeWord_t4 = ((15 * Math.Pow(2, 13) / (300 * newGainT4)) - 0x200);

            Singleton<Logger>.Instance.Log("target_gain_cw_t1: " + newGainCodeWord_t1.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("target_gain_cw_t2: " + newGainCodeWord_t2.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("target_gain_cw_t3: " + newGainCodeWord_t3.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("target_gain_cw_t4: " + newGainCodeWord_t4.ToString(), Logger.LogLevel.DEBUG);

            double[] newTemperatureCoeficients = { newGainCodeWord_t1, newGainCodeWord_t2, newGainCodeWord_t3, newGainCodeWord_t4 };
            calculateTemperatureDrift ctd = new calculateTemperatureDrift();
            // The fit is given t1 as its room temperature; index 0 of the result is used as g_base
            // and indices 1 to 3 as the linear, quadratic and cubic coefficients.
            ctd.updateRoomTemperature(t1);
            newTemperatureCoeficients = ctd.getParameters(newTemperatureCoeficients);
            newGBase = (ushort)(Math.Round(newTemperatureCoeficients[0]));
            // Multiplying by 2^11, 2^22 and 2^35 undoes the scaling from readInitialValues;
            // rounding and casting to short keep signed values, which convertNumber packs later.
            new_g_tc_tl = (short)(Math.Round(Math.Pow(2, 11) * newTemperatureCoeficients[1]));
            new_g_tc_tq = (short)(Math.Round(Math.Pow(2, 22) * newTemperatureCoeficients[2]));
            new_g_tc_tt = (short)(Math.Round(Math.Pow(2, 35) * newTemperatureCoeficients[3]));
            Singleton<Logger>.Instance.Log("new gbase:" + newGBase.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("new_g_tc_tl:" + new_g_tc_tl.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("new_g_tc_tq:" + new_g_tc_tq.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("new_g_tc_tt:" + new_g_tc_tt.ToString(), Logger.LogLevel.DEBUG);
            
        }


        private void updateEEPROMContent()
        {
            // Reads a fresh EEPROM image and overwrites g_base, the three coefficients and o_base;
            // all other blocks keep the values just read. Outside these ranges nothing is read or
            // changed, and newEEPDev keeps whatever it held before.
            if(newGBase < 0x800 && newGBase > 0 && newOBase < 0x7F && newOBase > -127)
            {
                mDevice.enableTestMode((byte)selectedSensor);
                newEEPDev = mDevice.readEEPROM((byte)selectedSensor);
                if (mDevice.mSensorVersion == "A32" || mDevice.mSensorVersion == "A33")
                {
                    // A32 and A33 split the 11-bit g_base into bit 10, bits 9-4 and bits 3-0. For
                    // 1300: bit 10 is 1, (1300 >> 4) & 0x3F is 17, 1300 & 0xF is 4, and 1024 +
                    // 17*16 + 4 = 1300.
                    newEEPDev.FindBlock("G_BASE_10").Value = (((newGBase >> 10) & 0x1));
                    newEEPDev.FindBlock("G_BASE_9_4").Value = ((newGBase >> 4) & 0x3F);
                    newEEPDev.FindBlock("G_BASE_3_0").Value = (newGBase & 0xF);
                }

                else
                {
                    // Other versions split it into bit 10, bits 9-5 and bits 4-0. For 1300: (1300
                    // >> 5) & 0x1F is 8, 1300 & 0x1F is 20, and 1024 + 8*32 + 20 = 1300.
                    newEEPDev.FindBlock("G_BASE_10").Value = (((newGBase >> 10) & 0x1));
                    newEEPDev.FindBlock("G_BASE_9_5").Value = ((newGBase >> 5) & 0x1f);
                    newEEPDev.FindBlock("G_BASE_4_0").Value = (newGBase & 0x1F);
                }

                if (mDevice.mSensorVersion == "A32" || mDevice.mSensorVersion == "A33")
                {
                    // Field widths differ by version: G_TC_TQ is masked to 10 bits on A32/A33 and
                    // 11 bits otherwise, G_TC_TL to 12 or 11 bits, and G_TC_TT to 11 bits on all;
                    // the mask applies only to negative values.
                    newEEPDev.FindBlock("G_TC_TQ").Value = (convertNumber(new_g_tc_tq, 0x3FF));
                }
                else
                {
                    newEEPDev.FindBlock("G_TC_TQ").Value = (convertNumber(new_g_tc_tq, 0x7FF));
                }

                if (mDevice.mSensorVersion == "A32" || mDevice.mSensorVersion == "A33")
                {
                    newEEPDev.FindBlock("G_TC_TL").Value = (convertNumber(new_g_tc_tl, 0xFFF));
                }
                else
                {
                    newEEPDev.FindBlock("G_TC_TL").Value = (convertNumber(new_g_tc_tl, 0x7FF));
                }
                newEEPDev.FindBlock("G_TC_TT").Value = (convertNumber(new_g_tc_tt, 0x7FF));

                // A negative o_base is stored as its 8-bit two's complement, so -5 becomes 251;
                // this changes the field itself.
                if (newOBase < 0) newOBase = (short)(newOBase & 0xff);
                newEEPDev.FindBlock("O_BASE").Value = newOBase;
            }


        }

        #region old_style calibration
        /// <summary>
        /// Treats the offset output as linear in the offset code word and finds where it crosses
        /// zero: -40 * (r40 + r-40) / (r40 - r-40). For 30 mV and -10 mV this gives m = 20/40 = 0.5
        /// and a target of -20. The change from the old code word is added to oBase and truncated
        /// toward zero by the cast. The division by 1000 cancels in the ratio, and equal readings
        /// divide by zero, giving an infinite or NaN result.
        /// </summary>
        private void calculateNewOBase()
        {
            double m40 = convertTextToFloat(tbOffset40);
            double mm40 = convertTextToFloat(tbOffsetMinus40);
            mm40 = mm40 / 1000;
            m40 = m40 / 1000;
            double m = (mm40 + m40) / (m40 - mm40);
            targetOffsetCodeWord = 40 * (-1) * m;
            newOBase = (short)(oBase + (targetOffsetCodeWord - oldOffsetCodeWord));

        }
        /// <summary>
        /// Measures sensitivity at gain code words 210 and 570 and interpolates linearly in
        /// 1/sensitivity to find the code word that gives the target. A factor of 0 gives 210 and a
        /// factor of 1 gives 570, since 210 + 360 = 570.
        /// </summary>
        private void calculateTargetGainCodeWord()
        {
            double targetTransfer = convertTextToFloat(tbTargetTransfer);
            // The target is entered single ended; for a sensor whose output mode is fully
            // differential it is doubled, so 1.5 becomes 3 mV/A.
            if (SensorModule.configClass.outputModeEEPS1 == (uint)SensorModule.configClass.outputModeEEPEnum.fullyDifferential && selectedSensor == 0)
                targetTransfer = targetTransfer * 2;
            if (SensorModule.configClass.outputModeEEPS2 == (uint)SensorModule.configClass.outputModeEEPEnum.fullyDifferential && selectedSensor == 1)
                targetTransfer = targetTransfer * 2;
            if (SensorModule.configClass.outputModeEEPS3 == (uint)SensorModule.configClass.outputModeEEPEnum.fullyDifferential && selectedSensor == 2)
                targetTransfer = targetTransfer * 2;

            // Sensitivity is (Vout in V * 1000 - zero output in mV) / Itest, e.g. (2.6 * 1000 -
            // 2500) / 10 = 10 mV/A. A zero Itest makes both values infinite or NaN, because the
            // division is done in double.
            double oldSens210 = (voutItest210 * 1000 - voutZero210) / convertTextToFloat(tbTetCurrent);
            double oldSens570 = (voutItest570 * 1000 - voutZero570) / convertTextToFloat(tbTetCurrent);
            double inportantFormula = ((1 / targetTransfer) - (1 / oldSens210)) / ((1 / oldSens570) - (1 / oldSens210));
            targetGainCodeWord = 210 + inportantFormula * 360;
            // calculateTemperatureCompensation adds this difference to the room-temperature code
            // word.
            deltaBase = targetGainCodeWord - oldGainCodeWord;
            deltaBase = Math.Round(deltaBase, 3);
            Singleton<Logger>.Instance.Log("target gain code word: " + targetGainCodeWord.ToString(),Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("old gain code word: " + oldGainCodeWord.ToString(), Logger.LogLevel.DEBUG);
            Singleton<Logger>.Instance.Log("deltaBase: " + deltaBase.ToString(), Logger.LogLevel.DEBUG);
        }

       
        /// <summary>
        /// Only wraps calculateTemperatureCompensation, which sets newGBase and the three new
        /// coefficients together.
        /// </summary>
        private void calculateNewGBase()
        {
       
            calculateTemperatureCompensation();
        }
        #endregion
        private void btnVoutHandler()
        {
            if (cbManualEntry.Checked)
            {
                // Manual mode takes four presses. The button text tells the Itest phase from the
                // 0A phase, and within each phase the enabled state of tbVout570 tells the first
                // box from the second. After each entry the other gain code word is written, so
                // the next typed reading matches it.
                if (btnVout.Text.Contains("Itest"))
                {
                    //entering first set of data
                    if (!tbVout570.Enabled)
                    {
                        voutItest210 = convertTextToFloat(tbVout210);
                        tbVout210.Enabled = false;
                        lbInstructions.Text = "Insert measurement values for Itest current";
                        setGainCodeWord(0x23A);
                        lbInstructions.Text += "\nGain Code Word set to 570";
                        tbVout570.Enabled = true;
                        tbVout570.Focus();
                    }
                    //entering second set of data
                    else if (tbVout570.Enabled)
                    {
                        voutItest570 = convertTextToFloat(tbVout570);
                        tbVout570.Enabled = false;
                        tbVout210.Enabled = true;
                        // Renaming the button removes Itest from its text, so the next presses
                        // take the 0A branch; the labels switch to mV because the zero readings
                        // are in millivolts.
                        btnVout.Text = "Set voltages @ 0A";
                        lbInstructions.Text = "Insert measurement values for 0A current";
                        //set gain code word to 0x0D2
                        setGainCodeWord(0x0D2);
                        lbInstructions.Text += "\nGain Code Word set to 210";
                        tbVout210.Text = "";
                        tbVout570.Text = "";
                        lbg210.Text = "@gainCW 210[mV]";
                        lbg570.Text = "@gainCW 570[mV]";
                        tbVout210.Focus();
                    }
                }
                else
                {
                    if (!tbVout570.Enabled)
                    {
                        voutZero210 = convertTextToFloat(tbVout210);
                        tbVout210.Enabled = false;
                        lbInstructions.Text = "Insert measurement values for 0A current";
                        setGainCodeWord(0x23A);
                        lbInstructions.Text += "\nGain Code Word set to 570";
                        tbVout570.Enabled = true;
                        tbVout570.Focus();

                    }
                    else if (tbVout570.Enabled)
                    {
                        //value of 570 entered
                        voutZero570 = convertTextToFloat(tbVout570);
                        //next step would be to set new gain code word and calculate new voltages
                        calculateTargetGainCodeWord();
                        // Writes the interpolated target, truncated to an integer, then moves the
                        // sensor to offset code word 40 for the first offset entry.
                        setGainCodeWord((ushort)targetGainCodeWord);
                        tbVout210.Enabled = false;
                        tbVout570.Enabled = false;
                        tbOffset40.Enabled = true;
                        btnVout.Enabled = false;
                        btnOffsetVoltage.Enabled = true;
                        lbInstructions.Text = "Insert offset values for 0A current";
                        setOffsetCodeWord(0x28);
                        lbInstructions.Text += "\nOffset Code Word set to 40";
                        lbInstructions.Text += "\nCalculated Target Gain Code word is: " + ((ushort)targetGainCodeWord).ToString() + " and is set";
                        tbOffset40.Focus();
                    }

                }
            }
            //default mode
            else
            {
                // Default mode samples both gain code words with the test current in one press, in
                // volts, then hands over to the offset step.
                setGainCodeWord(0x0D2);
                voutItest210 = sampleSensor.getValueFromSensorNoReset(tbVout210, selectedSensor, "V", 2500);
                setGainCodeWord(0x23A);
                voutItest570 = sampleSensor.getValueFromSensorNoReset(tbVout570, selectedSensor, "V", 2500);
                btnOffsetVoltage.Enabled = true;
                lbInstructions.Text = "Apply 0A current and press Offset Voltage button!";
            }
        }

        private void btnVout_Click(object sender, EventArgs e)
        {
            // Takes the baseline temperature 500 ms after starting the readout. In manual mode
            // this runs on every press or Enter, so the baseline comes from the last Vout press.
            tempReading tr = new tempReading(ref mDevice);

            Thread.Sleep(500);
            initialTemperature = tr.getLastTemperature(selectedSensor);
            tr.stopReadout();
            tr.Close();
            tr = null;
            Singleton<Logger>.Instance.Log("initial temperature: " + initialTemperature.ToString(), Logger.LogLevel.DEBUG);
            btnVoutHandler();
        }

        private void cbSensorSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing sensor rereads all starting values for that sensor; the null check covers
            // the call raised from configGUI before mDevice is set.
            selectedSensor = (ushort)cbSensorSelect.SelectedIndex;
            if (mDevice != null)
                readInitialValues();
        }

        private void tbNominalSens_TextChanged(object sender, EventArgs e)
        {

        }

        private void cbManualEntry_CheckedChanged(object sender, EventArgs e)
        {
            if (cbManualEntry.Checked)
            {
                // Turning manual mode on restarts the manual sequence from its first entry.
                resetGUIForManual();
                
            }
            else
            {
                lbInstructions.Text = "Apply test current and press Vout@Itest button";
                btnVout.Text = "Vout@Itest";
                // Leaving manual mode disables the entry boxes, because in default mode the values
                // come from the sensor, and a calibration starts again at Vout@Itest.
                tbVout210.Enabled = false; 
                tbVout570.Enabled = false;
                tbOffset40.Enabled = false;
                tbOffsetMinus40.Enabled = false;
                lbg210.Text = "@gainCW 210[V]";
                lbg570.Text = "@gainCW 570[V]";
                btnVout.Enabled = true;
                btnOffsetVoltage.Enabled = false;
                btnBurn.Enabled = false;
                btnReset.Visible = false;
            }
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            resetGUIForManual();
        }

        private void resetGUIForManual()
        {
            // Returns to the first manual step: only tbVout210 and the Vout button are enabled,
            // and the button text contains Itest, so btnVoutHandler takes the Itest branch. Gain
            // code word 210 is written so that the first typed reading belongs to it.
            tbOffset40.Text = "";
            tbOffsetMinus40.Text = "";
            tbVout210.Text = "";
            tbVout570.Text = "";

            lbInstructions.Text = "Insert measurement values for Itest current";
            btnVout.Text = "Set voltages @ Itest";
            setGainCodeWord(0x0D2);
            lbInstructions.Text += "\nGain Code Word set to 210";
            btnVout.Enabled = true; 
            btnOffsetVoltage.Enabled = false; 
            lbg210.Text = "@gainCW 210[V]";
            lbg570.Text = "@gainCW 570[V]";
            tbOffset40.Enabled = false;
            tbOffsetMinus40.Enabled = false;
            tbVout210.Enabled = true; 
            tbVout570.Enabled = false;
            btnBurn.Enabled = false;
            btnReset.Visible = true;
            tbVout210.Focus();
        }
        #endregion

        //events --------------------------------------------------------------------------------------
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // In manual mode, Enter advances whichever step is enabled as a click on its button
            // would, with the Vout step tried first. The key is still passed on to the base class
            // afterwards.
            if (keyData == Keys.Return)
            {
                if (cbManualEntry.Checked)
                {
                    if (btnVout.Enabled)
                        btnVout_Click(btnVout, EventArgs.Empty);
                    else if (btnOffsetVoltage.Enabled)
                        btnOffsetHandler();
                }
            }
                
            // Let the base class handle all untouched buttons
            return base.ProcessCmdKey(ref msg, keyData);
        }



        private void tbTetCurrent_TextChanged(object sender, EventArgs e)
        {

        }

        private void tbVout210_TextChanged(object sender, EventArgs e)
        {

        }

        private void tbTargetTransfer_Leave(object sender, EventArgs e)
        {
            // Parsing here also resets text that is not a number to 0 when the box loses focus.
            Singleton<Logger>.Instance.Log("number:" + convertTextToFloat(tbTargetTransfer),Logger.LogLevel.DEBUG);
        }

        private ushort convertNumber(short convertedNumber, ushort mask)
        {
            // Packs a signed coefficient into an EEPROM field. A negative value becomes its two's
            // complement cut to the mask width: -3 with 0x7FF gives 0xFFFD & 0x7FF = 2045. A
            // non-negative value is returned unchanged and is not masked.
            try
            {
                if (convertedNumber < 0)
                {
                    return ((ushort)((ushort)convertedNumber & (mask)));
                }
                else
                {
                    return (ushort)convertedNumber;
                }


            }
            catch
            {
                return 0;
            }
        }

        private void tableLayoutPanel4_Paint(object sender, PaintEventArgs e)
        {

        }

    }

    


}
