/*
 * Plain data holder of strings describing a PCB and its sensor: names, mapping, three
 * sensitivities, operating voltage, nine S11 to S33 values and a unique code; no behavior.
 */
using System.Windows.Forms;

public class EXTEEPROMConfig
{
    public string PCBVersion;
    public string PCBDescription;
    public string PCBTimestamp;
    public string SensorShort;
    public string SensorLong;
    public string SensorOutputMapping;
    public string PCBSensingStructure;
    public string SensitivityS1;
    public string SensitivityS2;
    public string SensitivityS3;
    public string OperatingVoltage;
    public string S11;
    public string S12;
    public string S13;
    public string S21;
    public string S22;
    public string S23;
    public string S31;
    public string S32;
    public string S33;
    public string UniqueCode;
}
