/*
 * Collects general helpers that share one logger. A per-type lazy singleton base supplies the
 * Logger, which writes timestamped lines to a file and raises an event for every entry.
 * LoggedException also writes to that logger whenever it is constructed, so the parsers and
 * converters log each error they raise. Parser splits a text file into one term per NextTerm call,
 * and CDefineParser drives it as a state machine to collect "#define NAME integer" pairs. The
 * remaining types cover XML configuration load and save, a hex data file reader, byte and endian
 * conversions, a CRC-16, a validated Date and a window message hook that raises DevicesChanged.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Globalization;

namespace HelperLibrary
{
    #region Standard C# behaviour 
    /// <summary>
    /// Singleton for derived classes
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class Singleton<T> where T : Singleton<T>
    {
        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each T deriving from
        /// Singleton&lt;T&gt; has its own lock, instance and ready flag.
        /// </summary>
        private static object _lock = new object();
        private static T _instance = default(T);
        /// <summary>
        /// Read outside the lock on the fast path, so it is volatile. It only becomes true after
        /// Init has returned, so a thread that sees it true gets a fully set up instance.
        /// </summary>
        private static volatile bool _ready = false;

        /// <summary>
        /// If the instance does not exist, the derived class will be created. Else the instance will be returned
        /// </summary>
        public static T Instance
        {
            get
            {
                // Fast path: once the instance is ready, callers return it without taking the
                // lock.
                if (!_ready)
                {
                    lock (_lock)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance between the first check and acquiring the lock.
                        if (_instance == null)
                        {
                            // GetUninitializedObject runs neither a constructor nor field
                            // initializers, so every field of T starts at its default value. This
                            // is how T's private constructor is bypassed, and it is why Init, not
                            // field initializers, has to set up any state.
                            object Obj = FormatterServices.GetUninitializedObject(typeof(T));
                            if (Obj != null)
                            {
                                _instance = Obj as T;    
                                // _instance is assigned before Init runs, so an Init that reads
                                // Instance on the same thread gets this object back rather than
                                // creating a second one. Other threads wait on the lock until
                                // Init is done.
                                _instance.Init();
                                // Set only after Init, so threads taking the unlocked fast path
                                // can never see an object whose Init has not finished.
                                _ready = true;
                            }
                        }
                    }
                }

                return _instance;
            }
        }


        /// <summary>
        /// Function that is called after a new instance is created
        /// </summary>
        protected virtual void Init()
        {

        }
    }

    /// <summary>
    /// Abstract class for the configuration that is serialized by the ConfigurationSerializer
    /// </summary>
    public abstract class Configuration
    {
        /// <summary>
        /// Set to default default values when no configuration file is present
        /// </summary>
        public abstract void SetToDefaultValues();

    }

    /// <summary>
    /// Abstract class for general serialization of a configuration
    /// </summary>
    public abstract class ConfigurationSerializer
    {
        /// <summary>
        /// Takes the object by ref because a successful load replaces it with a newly deserialized
        /// object. The caller must pass an instance of the concrete subclass, since its runtime
        /// type decides which XML layout is read or written.
        /// </summary>
        public static void GetConfiguration(ref Configuration ConfigObject, string FileName)
        {
            // With no file present, the defaults are applied to the passed object and written out,
            // so the next call reads the same values back from the file.
            if (!File.Exists(FileName))
            {

                // load default configuration
                ConfigObject.SetToDefaultValues();

                // write default configuration
                WriteConfiguration(ConfigObject, FileName);
            }
            else
            {
                // Load configuration from file
                XmlSerializer XmlConfSer = new XmlSerializer(ConfigObject.GetType());
                using (TextReader FileReader = new StreamReader(FileName))
                {
                    // The caller's reference now points to the deserialized object, and the values
                    // of the object passed in are discarded.
                    ConfigObject = (Configuration)XmlConfSer.Deserialize(FileReader);
                }
            }
        }

        public static void WriteConfiguration(Configuration pc, string FileName)
        {
            // Serializes the runtime type of pc, so the public read/write members of the concrete
            // subclass end up in the file.
            XmlSerializer xmlSer = new XmlSerializer(pc.GetType());
            // A StreamWriter opened on a path creates the file or overwrites an existing one.
            TextWriter fileWriter = new StreamWriter(FileName);

            xmlSer.Serialize(fileWriter, pc);
            fileWriter.Close();
        }

    }

    /// <summary>
    /// Custom Exception that gets logged to the Default Logger
    /// </summary>
    public class LoggedException : Exception
    {
        public LoggedException(string Message)
            : base(Message)
        {
            // Every construction logs its message at EXCEPTION level, whether or not the exception
            // is thrown later. The first construction also creates the Logger singleton if it does
            // not exist yet.
            Logger.Instance.Log(Message, Logger.LogLevel.EXCEPTION);

        }
    }
    #endregion

    #region Logger
    /// <summary>
    /// Offers a logging functionality to the logfile and to the subscribers of the log event.
    /// </summary>
    public class Logger : Singleton<Logger>
    {
        #region enums

        /// <summary>
        /// LogLevel represents the severity of a log entry
        /// </summary>
        public enum LogLevel
        {
            /// <summary>
            /// The enum name returned by ToString, for example "WARNING", is what appears in each
            /// log line and in the event arguments.
            /// </summary>
            INFORMATION     = 0,
            WARNING         = 1,
            ERROR           = 2,
            CRITICAL_ERROR  = 3,
            EXCEPTION       = 4,
            DEBUG           = 5
        };

        #endregion

        #region events

        /// <summary>
        /// Delegate for the logEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void LogEventHandler(object sender, LoggerEventArgs e);
        /// <summary>
        /// Raised from inside Log while the log lock is held, on the thread that called Log.
        /// </summary>
        public event LogEventHandler logEventHandler;

        #endregion

        #region private variables

        /// <summary>
        /// Locks every logFileAccess to be atomar
        /// </summary>
        private static readonly object mLogLock = new object();
        /// <summary>
        /// Stays null until LogFileName is assigned, because Init clears it.
        /// </summary>
        private TextWriter mLogfile;
        private string mLogFileName;
        /// <summary>
        /// The true initializer does not run on the singleton, since the instance comes from
        /// GetUninitializedObject, and Init leaves this field alone. File logging therefore stays
        /// off until LogFileName opens a file and LogEnable is then set to true.
        /// </summary>
        private bool mLogFileEnable = true;
                


        #endregion

        #region Properties

        /// <summary>
        /// Property for the Logfile to get and set the LogFilePath
        /// </summary>
        public string LogFileName
        {
            get { return mLogFileName; }
            set
            {
                // Uses the same lock as Log, so no entry can be written to the old writer while it
                // is being closed and replaced.
                lock (mLogLock)
                {
                    if (mLogfile != null)
                    {
                        mLogfile.Close();
                    }
                    // Opening a path this way overwrites any existing file, so each assignment
                    // starts a new, empty log.
                    mLogfile = new StreamWriter(value);
                    mLogFileName = value;
                }
            }
        }

        public bool LogEnable
        {
            get
            {
                return mLogFileEnable;
            }
            set
            {
                // Changes are ignored while no file is open, so writing can only be switched on
                // after LogFileName has supplied a writer.
                if (mLogfile != null)
                {
                    mLogFileEnable = value;    
                }
            }
        }

        #endregion
        
        #region constructor

        /// <summary>
        /// Constructs the Logger. Shouldn't get called by the user. Logger is a singleton and gets created with Logger.Instance
        /// </summary>
        private Logger()
        {
            

        }

        #endregion

        #region public functions

        protected override void Init()
        {
            // Runs once, right after the singleton is created, leaving the logger with no file and
            // an empty file name.
            mLogfile = null;
            mLogFileName = "";
        }

        /// <summary>
        /// Function for logging data to the logfile if logging is enabled
        /// and to the subscribers of the log event.
        /// Every entry is written with its time and loglevel.
        /// </summary>
        /// <param name="text">String that will be logged</param>
        /// <param name="logLevel">Loglevel represents the severity</param>
        /// <returns>Returns void</returns>
        public void Log(string text, LogLevel logLevel)
        {
            // Serializes file writes and event raising across threads. Handlers therefore run with
            // the lock held, and entries reach subscribers in the same order as they reach the
            // file.
            lock (mLogLock)
            {
                // get time and loglevel as string
                string TimeString = "[" + DateTime.Now.ToLongTimeString() + "] ";
                // A line looks like "[<long time>] [ERROR] text", with the time formatted by the
                // current culture's long time pattern.
                string logLevelStr = "[" + logLevel.ToString() + "] ";

                // create LogTxt string
                string LogTxt = TimeString + logLevelStr + text;

                if (mLogFileEnable)
                {
                    // log to logfile
                    mLogfile.WriteLine(LogTxt);
                    // Flushed after each line so the file is up to date even if the process ends
                    // without closing the writer.
                    mLogfile.Flush();
                }

                if (logEventHandler != null)
                {
                    // Subscribers get the raw text and the level name, without the timestamp
                    // prefix.
                    logEventHandler(this, new LoggerEventArgs(text, logLevel.ToString()));
                }
            }
            
        }
        #endregion
    }

    /// <summary>
    /// Eventhandler that gets called each time the Logger is used
    /// </summary>
    public class LoggerEventArgs : EventArgs
    {
        private string mLogText;
        private string mLogLvl;

        public string LogText
        {
            set { mLogText = value; }
            get { return mLogText; }
        }

        public string LogLvl
        {
            get { return mLogLvl; }
            set { mLogLvl = value; }
        }


        /// <summary>
        /// Carries the logged text and the level's enum name, for example "ERROR".
        /// </summary>
        public LoggerEventArgs(string logText, string logLvl)
        {
            mLogText = logText;
            mLogLvl = logLvl;
        }
    }
    #endregion
        
    #region Parsers

    /// <summary>
    /// Object for parsing specific files according the HEX-File-Format
    /// </summary>
    public class HexFileParser
    {
        // State
        private bool mIsOpen;
        /// <summary>
        /// Reader over the open file. It is only valid while mIsOpen is true, and mIsOpen gates
        /// both parseFile and CloseFile.
        /// </summary>
        private TextReader mFile;
        private Logger mLog;
        private string mFileName;

        // constants
        private const int cYearPos = 0;
        private const int cMonthPos = 1;
        private const int cDayPos = 2;

        private const string cDateDescSeperator = " ";
        private const string cDateValSeperator = "/";
        private const int cDateDescNr = 3;
        private const int cDatePos = 2;
        private const int cNrOfVaL = 3;

        private const int cYearOffset = 0;

        private const int cFirstBytePos = 1;
        private const int cSecBytePos = 2;
        private const string cByteSeperator = " ";
        
        
        /// <summary>
        /// Constructor for the HexFileParser
        /// </summary>
        public HexFileParser()
        {
            mIsOpen = false;
            // The parser logs failures through the shared Logger singleton.
            mLog = Logger.Instance;
        }
        /// <summary>
        /// function for opening the .hex-file
        /// </summary>
        /// <param name="FileName">path to the file</param>
        /// <returns></returns>
        public bool OpenFile(string FileName)
        {
            // Any file that is still open is closed first, so one instance can be reused for
            // several files.
            CloseFile();
            mFileName = FileName;
            try
            {
                // try to open file
                mFile = new StreamReader(FileName);

            }
            catch (Exception e)
            {
                // A file that cannot be opened is logged as an ERROR and reported as false rather
                // than thrown.
                mLog.Log(e.Message, Logger.LogLevel.ERROR);
                mIsOpen = false;
                return false;
            }
            mIsOpen = true;
            return true;
        }


        /// <summary>
        /// Parse the hex-File
        /// </summary>
        /// <param name="date">Output of the found date in this parsing process</param>
        /// <param name="data">Output of the found data in this parsing process</param>
        public void parseFile(ref Date date, ref List<byte> data)
        {
            // OpenFile must have succeeded before parsing, or a LoggedException is thrown.
            if (!mIsOpen)
            {
                throw new LoggedException("HexFileParser: FileNotOpen");
            }

            // Date pares
            string[] NextLine = mFile.ReadLine().Split(cDateDescSeperator.ToCharArray());

            // The first line must split on single spaces into exactly three tokens. Because
            // consecutive spaces produce empty tokens, they change the count and cause a format
            // error.
            if (NextLine.Length != cDateDescNr)
            {
                throw new LoggedException("Wrong Format: " + mFileName);
            }

            // The third token holds the date as year/month/day separated by '/'. With fewer than
            // three parts, the indexing below throws IndexOutOfRangeException.
            string[] Date = NextLine[cDatePos].Split(cDateValSeperator.ToCharArray());
           
            // The values are assigned year, then month, then day. Date's setters throw on
            // out-of-range values, and int.Parse throws on text that is not a number.
            date.Year = int.Parse(Date[cYearPos]);
            date.Month = int.Parse(Date[cMonthPos]);
            date.Day = int.Parse(Date[cDayPos]);

            // data parse

            string str;
            // Every remaining line up to the end of the file must be a data line.
            while ((str = mFile.ReadLine()) != null)
            {
                string[] List = str.Split(cByteSeperator.ToCharArray());

                // Each data line must have exactly three space-separated tokens. The first is
                // skipped and the other two are appended as bytes, so "00 1A FF" adds 0x1A and
                // then 0xFF. An empty line yields one token and throws. Bytes from earlier lines
                // stay in the caller's list, which is never cleared.
                if (List.Length == cNrOfVaL)
                {
                    // HexNumber parsing accepts digits without a "0x" prefix, and a value above FF
                    // throws OverflowException.
                    data.Add(byte.Parse(List[cFirstBytePos], NumberStyles.HexNumber));
                    data.Add(byte.Parse(List[cSecBytePos], NumberStyles.HexNumber));
                }
                else
                {
                    throw new LoggedException("WrongFormat: " + mFileName);
                }
            }

         }

        /// <summary>
        /// Cclose the file
        /// </summary>
        public void CloseFile()
        {
            // Safe to call repeatedly, because only an open file is closed.
            if (mIsOpen)
            {
                mFile.Close();
                mIsOpen = false;
            }
        }
    }
    
    
    #endregion
        
    #region Convert and Calculate

    /// <summary>
    /// Class for basic Byte conversions and operations
    /// </summary>
    public class ByteConversions
    {
        // global constants

        public const int ByteBits           = 8;
        /// <summary>
        /// Bit widths used as shift distances by the conversions below.
        /// </summary>
        public const int WordBits           = 16;
        public const int DWordBits          = 32;
        

        public enum eByteOrdering
        {
            /// <summary>
            /// The ordering refers to how bytes are laid out in an array: little endian puts the
            /// least significant byte at index 0, big endian puts the most significant byte there.
            /// </summary>
            LittleEndian = 0,   // times 2^0, 2^8, 2^16, 2^24
            BigEndian               // 2^24, 2^16, 2^8, 2^0    LowerAdress = MSByte    
        };

        public static short ToInt16(byte High, byte Low)
        {
            // High goes to bits 8 to 15 and Low to bits 0 to 7. The cast to short makes values at
            // or above 0x8000 negative, so High 0xFF and Low 0xFE give 0xFFFE, which is -2.
            short Nr = (short)(Low + ((ushort)High << ByteBits));
            return Nr;
        }
        
        public static ushort ToUint16(byte High, byte Low)
        {
            // Same layout as ToInt16 but unsigned, so High 0xFF and Low 0xFE give 65534.
            ushort Nr = (ushort)((ushort)Low + ((ushort)High << ByteBits));
            return Nr;
        }

        public static ushort ToUint16(byte[] Data, eByteOrdering Endian)
        {
            if (Data.Length != 2)
            {
                throw (new LoggedException("ToUint16: Data is not 16 bit long"));
            }
            
            ushort Nr = 0;

            // For little endian, Data[0] is the low byte: {0x34, 0x12} gives 0x1234. For big
            // endian, the same array gives 0x3412.
            if (Endian == eByteOrdering.LittleEndian)
            {
                Nr = ToUint16(Data[1], Data[0]);
            }
            else
            {
                Nr = ToUint16(Data[0], Data[1]);
            }

            return Nr;
        }

        public static ushort[] ToUint16FromArray(byte[] Data, eByteOrdering Endian)
        {
            // Index of the first byte of the current pair, advanced by two per result element.
            ushort ArrayPtr = 0;

            // Integer division drops a trailing odd byte, so a five-byte array yields two values
            // and its last byte is ignored.
            ushort[] RetArray = new ushort[Data.Length / 2];

            for (ushort i = 0; i < Data.Length / 2; i++)
            {
                if (Endian == eByteOrdering.LittleEndian)
                {
                    RetArray[i] = ToUint16(Data[ArrayPtr + 1], Data[ArrayPtr]);
                }
                else
                {
                    RetArray[i] = ToUint16(Data[ArrayPtr], Data[ArrayPtr + 1]);
                }

                ArrayPtr += 2;
            }

            return RetArray;
        }

        public static uint ToUint32(byte[] Data, eByteOrdering Endian)
        {
            if (Data.Length != 4)
            {
                throw (new LoggedException("ToUint32: Data is not 32 bit long"));
            }

            uint Nr = 0;

            if (Endian == eByteOrdering.LittleEndian)
            {
                // Little endian: byte i is shifted by 8*i. {0x12, 0x34, 0x56, 0x78} gives
                // 0x78563412.
                for (int i = 0; i < Data.Length; i++)
                {
                    Nr += (uint)Data[i] << (ByteBits * i);
                }
            }
            else
            {
                // Big endian: byte i is shifted by 8*(3-i), so the same array gives 0x12345678.
                for (int i = Data.Length - 1; i >= 0; i--)
                {
                    Nr += (uint)Data[i] << (ByteBits * (Data.Length - 1 - i));
                }
            }

            return Nr;
        }

        public static byte[] ToByteArray(bool booleanValue)
        {
            // Convert.ToByte maps true to 1 and false to 0.
            return new byte[] { Convert.ToByte(booleanValue) };
        }

        public static byte[] ToByteArray(byte data)
        {
            byte[] BArr = new byte[1] { data };
            return BArr;
        }

        public static byte[] ToByteArray(ushort data, eByteOrdering Endian)
        {
            if (Endian == eByteOrdering.LittleEndian)
            {
                // Little endian puts the low byte first: 0x1234 becomes {0x34, 0x12}. Big endian
                // gives {0x12, 0x34}.
                byte[] BArr = new byte[2] { (byte)data, (byte)(data >> ByteBits) };
                return BArr;
            }
            else
            {
                byte[] BArr = new byte[2] { (byte)(data >> ByteBits), (byte)data};
                return BArr;
            }
        }

        public static byte[] ToByteArray(byte data, eByteOrdering Endian)
        {
            // A single byte has no byte order, so Endian is not consulted.
            byte[] BArr = new byte[1] { data };
            return BArr;
        }

        public static byte[] ToByteArray(uint data, eByteOrdering Endian)
        {
            if (Endian == eByteOrdering.LittleEndian)
            {
                // Little endian: 0x12345678 becomes {0x78, 0x56, 0x34, 0x12}. The big-endian
                // branch produces the reverse.
                byte[] BArr = new byte[4] { (byte)data, (byte)(data >> ByteBits), (byte)(data >> WordBits), (byte)(data >> 24) };
                return BArr;
            }
            else
            {
                byte[] BArr = new byte[4] { (byte)(data >> 24), (byte)(data >> WordBits), (byte)(data >> ByteBits), (byte)data };
                return BArr;
            }
        }

        public static byte[] LongToByteArray (long l)
        {
            // The mask moves up one byte per step to isolate byte i, and the shift then brings
            // that byte down to bits 0 to 7.
            long mask = 0xff;
            const int RightShiftBitOffset = 8;

            byte[] Bytes = new byte[8];

            for (int i = 0; i < 8; ++i)
            {
                // For i = 7 the mask is negative and the right shift sign-extends, but the cast to
                // byte keeps only the low 8 bits, so -1 still yields eight 0xFF bytes. The result
                // is always little endian.
                Bytes[i] = (byte)((l & mask) >> (RightShiftBitOffset * i));
                mask <<= RightShiftBitOffset;
            }

            return Bytes;
        }

        public static short[] ToInt16Array(byte[] SourceArray, eByteOrdering ByteOrdering)
        {
            if (SourceArray == null)
            {
                throw new ArgumentNullException("A \"null\" byte can not be converted to ushorts!");
            }
            if (SourceArray.Length % 2 != 0)
            {
                throw new ArgumentOutOfRangeException("Only an even number of bytes can be converted to ushorts!");
            }
            // Checking for an even length first guarantees every pair read below is complete.
            short[] ResultArray = new short[SourceArray.Length / 2];
            // SourceIndex points at the second byte of each pair, and SourceIndex / 2 is the pair
            // number: 1 maps to 0 and 3 maps to 1.
            for (int SourceIndex = 1; SourceIndex < SourceArray.Length; SourceIndex += 2)
            {
                // LowerByte and UpperByte mean the first and second byte of the pair, not their
                // significance.
                byte LowerByte = SourceArray[SourceIndex - 1];
                byte UpperByte = SourceArray[SourceIndex];

                if (ByteOrdering == eByteOrdering.BigEndian)
                {
                    // Big endian treats the first byte as the high byte: {0x01, 0x02} gives
                    // 0x0102, and little endian gives 0x0201.
                    ResultArray[SourceIndex / 2] = ToInt16(LowerByte, UpperByte);
                }
                else
                {
                    ResultArray[SourceIndex / 2] = ToInt16(UpperByte, LowerByte);
                }
            }
            return ResultArray;
        }

        public static ushort[] ToUInt16Array(byte[] SourceArray, eByteOrdering ByteOrdering)
        {
            if (SourceArray == null)
            {
                throw new ArgumentNullException("A \"null\" byte can not be converted to ushorts!");
            }
            if (SourceArray.Length % 2 != 0)
            {
                throw new ArgumentOutOfRangeException("Only an even number of bytes can be converted to ushorts!");
            }
            ushort[] ResultArray = new ushort[SourceArray.Length / 2];

            // Walks the pairs the same way as ToInt16Array, producing unsigned values.
            for (int SourceIndex = 1; SourceIndex < SourceArray.Length; SourceIndex += 2)
            {
                byte LowerByte = SourceArray[SourceIndex - 1];
                byte UpperByte = SourceArray[SourceIndex];

                if (ByteOrdering == eByteOrdering.BigEndian)
                {
                    ResultArray[SourceIndex / 2] = ToUint16(LowerByte, UpperByte);
                }
                else
                {
                    ResultArray[SourceIndex / 2] = ToUint16(UpperByte, LowerByte);
                }
            }

            return ResultArray;
        }

        public static byte[] StringToByteArray(string str)
        {
            if (str == null)
            {
                throw new ArgumentNullException("Cannot convert a \"null\" string to an array of bytes!");
            }
            // ASCIIEncoding produces one byte per character and turns characters outside 7-bit
            // ASCII into '?'.
            return new ASCIIEncoding().GetBytes(str);
        }

       

        public static string ByteArrayToString(byte[] arr)
        {
            if (arr == null)
            {
                throw new ArgumentNullException("Cannot convert byte array to a string representation!");
            }
            // Bytes above 0x7F decode to '?', so only 7-bit ASCII text survives a round trip.
            return new ASCIIEncoding().GetString(arr);
        }

        public static double RadToDeg(double rad)
        {
            // Math.PI radians gives 180.0.
            return (rad / Math.PI) * 180.0;
        }

        public static double DegToRad (double deg)
        {
            return (deg / 180.0) * Math.PI;    
        }

         


        /// <summary>
        /// Convert integer to its binary representation as "1100101"
        /// Strips of as many 0 front, described in decimal zero representation
        /// </summary>
        /// <param name="Decimal">Number to convert</param>
        public static string IntToBinary(long Decimal)
        {
            long BinaryBuffer;
            string temp = "";

            // Zero and negative inputs skip the loop and return an empty string.
            while (Decimal > 0)
            {
                BinaryBuffer = Decimal % 2;

                // Digits are collected least significant first: 6 produces "011", which the
                // reversal below turns into "110".
                temp = temp + BinaryBuffer.ToString();

                /* Now Divide Both Decimal by 2 */
                Decimal = Decimal / 2;
            }

            /* Now Exchange Binary Values */

            char[] s1 = temp.ToCharArray();
            Array.Reverse(s1);
            temp = new string(s1);           
            
             return temp;
        }

        public static int BinStringToInteger(string BinString)
        {
            // Convert.ToInt64 with base 2 reads the digits, so "101" gives 5. The cast to int then
            // narrows the 64-bit result.
            return (int)Convert.ToInt64(BinString, 2);
        }
        
        public static ushort ReverseBits(ushort value)
        {
            ushort result;
            ushort shift;
            // result starts as value, so value's bit 0 becomes bit 15 after all the shifts, while
            // the higher original bits are pushed beyond bit 15 and dropped by the ushort
            // assignments.
            result = value;
            shift = Convert.ToUInt16(WordBits - 1);
            value >>= 1; // Shift one since the last bit remains the same

            /* PERFORM BIT-REVERSAL */
            while (value > 0)
            {
                result <<= 1;
                result |= (ushort)(value & 1);
                shift--;
                value >>= 1;
            }
            // Example: for 0x0006, result is 27 after two passes with shift 13, and 27 << 13
            // truncated to 16 bits is 0x6000, the bit-reversed value. Both 0 and 1 run no passes:
            // 0 stays 0, and 1 becomes 0x8000.
            result <<= shift;
            return result;
        }

        /// <summary>
        /// Counts ones in number
        /// </summary>
        /// <param name="ByteSequence">Byte sequence to be tested</param>
        /// <returns></returns>
        public static int CountOnes(UInt64 ByteSequence)
        {
            UInt64 n = ByteSequence;
            int count = 0;
 
            // n &= n - 1 clears the lowest set bit, so the loop runs once per one-bit: 0b1011
            // takes three passes.
            while (n > 0)
            {
                n &= (n - 1);
                count++;
            }
            return count;
        }

       

    }

    /// <summary>
    /// Class for calculation a CRC-16 with standard-representation or custom presentation
    /// </summary>
    public class CRC16
    {
        /// <summary>
        /// mGenPoly is XORed in on each carry, and mSize is the number of bytes the checksum always
        /// covers.
        /// </summary>
        private ushort mGenPoly;
        private uint mSize;
        public const ushort StdGenPoly  = 0x8408;
        /// <summary>
        /// The default covers 0x4000 bytes, which is 16384.
        /// </summary>
        public const uint StdSize       = 0x4000;
        public const int ByteBits       = 8;
        public const int WordBits       = 16;

        public ushort GenPoly
        {
            get
            {
                return mGenPoly;
            }
            set
            {
                mGenPoly = value;
            }
        }

        public uint Size
        {
            get
            {
                return mSize;
            }
            set
            {
                // Zero and odd sizes are ignored without an error, because the data is processed
                // in whole 16-bit words.
                if (value != 0 && value % 2 == 0)
                {
                    mSize = value;
                }
            }
        }

        

        public CRC16()
        {
            mGenPoly  = StdGenPoly;
            mSize = StdSize;
        }

        /// <summary>
        /// Calculate the Checksum, with the setting of this class
        /// The CRC16 will be calculated until the specified size is reached.
        /// If no size is specified the standardsize is used
        /// If not enough data is available, the rest of the space will be filled out with fillbytes
        /// </summary>
        /// <param name="data">Data to calculate from</param>
        /// <returns></returns>
        public ushort CalcCRC(List<byte> data)
        {
            // The register starts at 0xFFFF and is returned without a final XOR.
            ushort Checksum = 0xFFFF;
            ushort TestBit = 0;

            // if data is to small,
            if (data.Count < mSize)
            {
                // The caller's list is padded in place with zero bytes up to mSize, so it is
                // longer after the call. Bytes beyond mSize are not included in the checksum.
                byte[] Add = new byte[mSize - data.Count];
                data.AddRange(Add);
            }

            // process data word by word
            for (int i = 0; i < mSize; i+=2)
            {
                // extract word
                TestBit = (ushort)(data[i] + (ushort)(data[i + 1] << ByteBits));

                // The word's low byte is data[i], and bits are taken from bit 0 upward. As a
                // result, bytes are processed in list order, each one from its least significant
                // bit to its most significant.
                for (int j = 0; j < WordBits; j++)
                {
                    // if carry
                    if ((((Checksum & 1) != ((TestBit & (1 << j)) >> j))))
                    {
                        // When the register's low bit differs from the data bit, the register is
                        // shifted right and the polynomial is XORed in. Otherwise it is only
                        // shifted.
                        Checksum = (ushort)((ushort)(Checksum >> 1) ^ mGenPoly);
                    }
                    else
                    {
                        Checksum = (ushort)(Checksum >> 1);
                    }
                }
            }
            return Checksum;
        }
    }


    #endregion
    
    #region Parser for Hardwareconfiguration
    
    #region C-Define-Parser
    
    /// <summary>
    /// Class to parse simple c-define constants out of a file.
    /// Please use this class different instances for the different steps. 
    /// The class always tries to read __all__ data.
    /// </summary>
    public class CDefineParser
    {
        // State
        private bool         mIsOpen;
        /// <summary>
        /// The reader is shared with mParser, which tokenizes it. mCurrentState is never assigned
        /// in the constructor, so it starts at PreProcessorCmd, the enum's zero value, and keeps
        /// its value across ParseFile calls.
        /// </summary>
        private TextReader   mFile;
        private Logger       mLog;
        private Parser       mParser;
        private eStates      mCurrentState;
        
        // states:
        private enum eStates
        {
	         /// <summary>
	         /// The machine waits for "#define", then an identifier, then an integer value, and
	         /// returns to waiting for "#define" after each pair.
	         /// </summary>
	         PreProcessorCmd,
             Identifier,
             Value
        };
        
        // constants
        private const string    cDefineStr          = "define";
        private const string    SpaceKey            = " ";
        private const int       NrOfDefineTerms     = 3;
        private const int       PosOfNumber         = 2;
        
        // Method ******************************************************************
        
        public CDefineParser ()
        {
          // Same object as Logger.Instance.
          mLog      = Singleton<Logger>.Instance;
          mIsOpen    = false;
        }
        
        public bool OpenFile ( string FileName )
        {
	        // A second open is refused with a warning rather than closing the current file first,
	        // so CloseFile has to come before opening another file.
	        if ( mIsOpen )
	        {
		        mLog.Log ( "CDefineParser: Trying to open a file, while allready a file is open", Logger.LogLevel.WARNING );
		        return false;
	        }
	        try
	        {
		        mFile           = new StreamReader ( FileName );
		        // The Parser keeps this reader and pulls lines from it on every NextTerm call.
		        mParser         = new Parser ( ref mFile );
	        }
	        catch ( Exception e )
	        {
		        // Failures are logged as an ERROR and reported as false.
		        mLog.Log ( e.Message, Logger.LogLevel.ERROR );
		        mIsOpen = false;
		        return false;
	        }

	        mIsOpen = true;
	        return true;
        }
        
        /// <summary>
        /// Appends one pair per "#define NAME integer" and does not clear the list. For "#define
        /// FOO 0x10" the terms are "define", "FOO" and 0x10, which adds ("FOO", 16). Scan errors
        /// from the Parser are thrown as LoggedException.
        /// </summary>
        public void ParseFile (ref List<StringValuePair> DefineConstants )
        {             
          if (!mIsOpen)
          {
            throw new LoggedException("CDefineParser: FileNotOpen");
          }

          // analyse every term
          string NameBuf = "";
          // Loops until NextTerm reports the end of the file. Whitespace is consumed together with
          // the following term, so it never appears here as a term of its own.
          while (mParser.NextTerm ())
          {
            switch (mCurrentState)
            {
              // waiting for #define
              case eStates.PreProcessorCmd:
                // The && short-circuits, so ParsedPreprocessorCmd, which throws and logs for other
                // terms, is only read when the term really is a preprocessor command.
                if ((mParser.IsPreProcessCmd == true) && (mParser.ParsedPreprocessorCmd == cDefineStr))
                {
                  mCurrentState = eStates.Identifier; 
                }
                break;
              
              // waiting for Identifier
              case eStates.Identifier:
                if (mParser.IsIdentifier)
                {
                  NameBuf = mParser.ParsedIdentifier;
                  mCurrentState = eStates.Value;
                }
                else
                {
                  // Any term other than an identifier, such as a special character, abandons this
                  // define and returns to waiting for "#define".
                  mCurrentState = eStates.PreProcessorCmd;
                }
                break;
              
              // waiting for Value
              case eStates.Value:
                if (mParser.IsInteger)
                {
                  // Only integer terms produce a pair, using the identifier buffered in the
                  // previous state.
                  DefineConstants.Add(new StringValuePair(NameBuf, mParser.ParsedInteger));
                  mCurrentState = eStates.PreProcessorCmd; 
                }
                else if ((mParser.IsPreProcessCmd == true) && (mParser.ParsedPreprocessorCmd == cDefineStr))
                {
                  // A new "#define" before any integer drops the pending name. Other terms, such
                  // as doubles, strings or comments, leave the machine still waiting for a value.
                  mCurrentState = eStates.Identifier;                  
                }
                break;
            }
          }
        }

        public void CloseFile ()
        {
	        if ( mIsOpen )
	        {
		        // Closes the reader shared with mParser. The next OpenFile creates a fresh Parser,
		        // but mCurrentState is kept.
		        mFile.Close ();
		        mIsOpen = false;
	        }
        }
        
     
    }
    
    #endregion

    #region HardwareConfigurationParser

    /// <summary>
    /// Name and integer pair produced by CDefineParser, one per #define.
    /// </summary>
    public class StringValuePair
    {
        private int mValue;
        private string mName;

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public int Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        public StringValuePair()
        {
            mName = "";
            mValue = 0;
        }

        public StringValuePair(string name, int value)
        {
            mName = name;
            mValue = value;
        }

        public override string ToString()
        {
            // Only the name is shown, so display and debug output show "FOO" rather than the
            // value.
            return mName;
        }
    }

    #endregion

    #region DateOperator

    /// <summary>
    /// Representation of a simple date
    /// </summary>
    public class Date
    {
        private int mDay;
        private int mMonth;
        private int mYear;

        public int Day
        {
            get { return mDay; }
            set 
            {
                // Accepts 1 to 31 whatever the month, so a day beyond the month's length passes
                // here and only fails later in ToDateTime.
                if (value <= 31 && value > 0)
                {
                    mDay = value;
                }
                else
                {
                    throw new Exception("Illegal Day Value");
                }
            }
        }

        public int Month
        {
            get { return mMonth; }
            set
            {
                if (value <= 12 && value > 0)
                {
                    mMonth = value;
                }
                else
                {
                    throw new Exception("Illegal Month Value");
                }
            }
        }

        public int Year
        {
            get { return mYear; }
            set 
            {
                // Any positive year is accepted, including values beyond the year range DateTime
                // supports.
                if (value > 0)
                {
                    mYear = value;
                }
                else
                {
                    throw new Exception("Illegal Year Value");
                }
            }
        }

        public Date()
        {
            // The fields are set directly, without the setters, giving the default 1.1.1.
            mYear = 1;
            mMonth = 1;
            mDay = 1;
        }

        public Date(int Day, int Month, int Year)
        {
            // Goes through the validating setters in year, month, day order, so the first invalid
            // value throws and the object is never returned.
            this.Year = Year;
            this.Month = Month;
            this.Day = Day;
        }

        public DateTime ToDateTime()
        {
            // DateTime throws ArgumentOutOfRangeException for combinations the setters allow but
            // the calendar does not.
            return new DateTime(mYear, mMonth, mDay);
        }

        public override string ToString()
        {
             // Day, month and year joined by dots without zero padding, so the default Date prints
             // "1.1.1".
             return mDay.ToString() + "." + mMonth.ToString() + "." + mYear.ToString();
        }

        public static bool operator ==(Date d1, Date d2)
        {
            // Two null references compare equal, and a null never equals a non-null Date.
            if (ReferenceEquals(d1, null) || ReferenceEquals(d2, null))
            {
                return ReferenceEquals(d1, d2);
            }
            return (d1.Year == d2.Year) && (d1.Month == d2.Month) && (d1.Day == d2.Day);
        }
        
        public static bool operator !=(Date d1, Date d2)
        {
            return !(d1 == d2);
        }

        public override bool Equals(object obj)
        {
            // Delegates to the == operator, so equality is by value rather than by reference.
            return (obj is Date) && this == (Date)obj;
        }

        public override int GetHashCode()
        {
            // Equal dates always produce equal sums, which keeps hashing consistent with Equals.
            // Different dates with the same sum collide.
            return Year + Month + Day;
        }
    }
    #endregion

    #region DynParser

    /// <summary>
    /// Generic Parser to parse templates of config files
    /// </summary>
    public class Parser
    {
        // File
        private TextReader      mFileStream;
        /// <summary>
        /// mCurrentLine is the line being scanned, and mCurrentChar is the index of the next
        /// character to analyze. mLineScanned tells NextTerm to fetch a new line before scanning.
        /// </summary>
        private string          mCurrentLine;
        private int             mCurrentChar;
        private bool            mLineScanned;

        //parsed Data:
        private string          mParsedString;
        /// <summary>
        /// Values of the current term. Only the one whose flag is set is meaningful.
        /// </summary>
        private string          mParsedComment;
        private char            mParsedSpecialChar;
        private string          mParsedPrePocessorCmd;
        private string          mParsedIdentifier;
        private double          mParsedDouble;
        private int             mParsedInteger;

        // Is flags
        private bool            mIsString;
        /// <summary>
        /// ResetParsedData clears these flags before each term and every scan path sets one of
        /// them, so after NextTerm at most one flag is true. None is set when whitespace runs into
        /// the end of the file.
        /// </summary>
        private bool            mIsComment;
        private bool            mIsSpecialChar;
        private bool            mIsPreProcessorCmd;
        private bool            mIsIdentifier;
        private bool            mIsInteger;
        private bool            mIsDouble;

        /// <summary>
        /// Returns last parsed string. Throws exception if Parsed.IsString is false
        /// </summary>
        public string ParsedString
        {
            get
            {
                // Reading a value whose flag is not set throws a LoggedException, which also
                // writes to the log, so callers should test the matching Is property first.
                if (!mIsString)
                {
                    throw new LoggedException("String was not parsed");
                }
                else
                {
                    return mParsedString;
                }
            }
        }

        /// <summary>
        /// Returns last parsed comment. Throws exception if Parsed.IsComment is false
        /// </summary>
        public string ParsedComment
        {
            get
            {
                if (!mIsComment)
                {
                    throw new LoggedException("Comment was not parsed");
                }
                else
                {
                    return mParsedComment;
                }
            }
        }

        /// <summary>
        /// Returns last parsed char. Throws exception if Parsed.IsSpecialChar is false
        /// </summary>
        public char ParsedSpecialChar
        {
            get
            {
                if (!mIsSpecialChar)
                {
                    throw new LoggedException("Special char was not parsed");
                }
                else
                {
                    return mParsedSpecialChar;
                }
            }
        }

        /// <summary>
        /// Returns last parsed Preprocessor command. Throws exception if Parsed.IsPreProcessCmd is false
        /// </summary>
        public string ParsedPreprocessorCmd
        {
            get
            {
                if (!mIsPreProcessorCmd)
                {
                    throw new LoggedException("Preprocessor command was not parsed");
                }
                else
                {
                    return mParsedPrePocessorCmd;
                }
            }
        }

        /// <summary>
        /// Returns last parsed identifier. Throws exception if Parsed.IsIdentifier is false
        /// </summary>
        public string ParsedIdentifier
        {
            get
            {
                if (!mIsIdentifier)
                {
                    throw new LoggedException("Identifier was not parsed");
                }
                else
                {
                    return mParsedIdentifier;
                }
            }
        }

        /// <summary>
        /// Returns last parsed string. Throws exception if Parsed.IsInteger is false
        /// </summary>
        public int ParsedInteger
        {
            get
            {
                if (!mIsInteger)
                {
                    throw new LoggedException("Integer was not parsed");
                }
                else
                {
                    return mParsedInteger;
                }
            }
        }

        /// <summary>
        /// Returns last parsed Doimal. Throws exception if Parsed.IsDouble is false
        /// </summary>
        public double ParsedDouble
        {
            get
            {
                if (!mIsDouble)
                {
                    throw new LoggedException("Double was not parsed");
                }
                else
                {
                    return mParsedDouble;
                }
            }
        }


        // Is Properties
        /// <summary>
        /// Checks currently parsed term was a string literal
        /// </summary>
        public bool IsString
        {
            // The Is properties are plain reads and never throw, so they are the way to find out
            // which kind of term was just read.
            get { return mIsString; }
        }

        /// <summary>
        /// Checks currently parsed term was a comment
        /// </summary>
        public bool IsComment
        {
            get { return mIsComment; }
        }

        /// <summary>
        /// Checks currently parsed term a special char
        /// </summary>
        public bool IsSpecialChar
        {
            get { return mIsSpecialChar; }
        }

        /// <summary>
        /// Checks currently parsed term a preprocessor command
        /// </summary>
        public bool IsPreProcessCmd
        {
            get { return mIsPreProcessorCmd; }
        }

        /// <summary>
        /// Checks currently parsed term a identifier
        /// </summary>
        public bool IsIdentifier
        {
            get { return mIsIdentifier; }
        }

        /// <summary>
        /// Checks currently parsed term an integer
        /// </summary>
        public bool IsInteger
        {
            get { return mIsInteger; }
        }

        /// <summary>
        /// Checks currently parsed term a double
        /// </summary>
        public bool IsDouble
        {
            get { return mIsDouble; }
        }

        // Methods:

        // Constructor

        /// <summary>
        /// Contructor of the Parser
        /// </summary>
        /// <param name="FileReader"></param>
        public Parser(ref TextReader FileReader)
        {
            mFileStream = FileReader;
            // Starts as true so that the first NextTerm reads the first line.
            mLineScanned = true;
        }

        /// <summary>
        /// resets parsed data and is flags
        /// </summary>
        private void ResetParsedData()
        {
            // parsed Data
            mParsedComment = "";
            // Required because the identifier, preprocessor and string scanners append with +=.
            // Without clearing, consecutive terms would run together.
            mParsedString = "";
            mParsedSpecialChar = ' ';
            mParsedPrePocessorCmd = "";
            mParsedIdentifier = "";
            mParsedDouble = 0;
            mParsedInteger = 0;

            // clear flags
            mIsString = false;
            mIsComment = false;
            mIsSpecialChar = false;
            mIsPreProcessorCmd = false;
            mIsIdentifier = false;
            mIsDouble = false;
            mIsInteger = false;
        }

        /// <summary>
        /// Parses Double from a string
        /// </summary>
        /// <param name="NrStr"></param>
        private void ParseDouble(string NrStr)
        {
            double tmp = 0;

            // The invariant culture fixes '.' as the decimal separator whatever the system locale
            // is.
            if (!double.TryParse(NrStr, NumberStyles.Float, CultureInfo.InvariantCulture, out tmp))
            {
                throw new LoggedException("Parser: Can't read double value");
            }
            mIsDouble = true;
            mParsedDouble = tmp;
        }

        /// <summary>
        /// Parses Integer from a string
        /// </summary>
        /// <param name="NrStr"></param>
        /// <param name="NrStyle"></param>
        private void ParseInteger(string NrStr, NumberStyles NrStyle)
        {
            int tmp = 0;
            // HexNumber parsing does not accept the "0x" prefix, so it is removed first: "0x1A"
            // becomes "1A", which gives 26. Eight hex digits with the top bit set, such as
            // FFFFFFFF, parse to a negative int.
            NrStr = NrStr.Replace("0x", "");

            // Decimal numbers use NumberStyles.Integer. Anything TryParse rejects becomes a
            // LoggedException.
            if (!int.TryParse(NrStr, NrStyle, CultureInfo.InvariantCulture, out tmp))
            {
                throw new LoggedException("Parser: Can't read integer value");
            }
            mIsInteger = true;
            mParsedInteger = tmp;
        }

        /// <summary>
        /// Checks if char starts a new identifier
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool IsIdentBegin(char c)
        {
            // Letters and '_' may start an identifier. Digits are also allowed after the first
            // character.
            return (char.IsLetter(c) || (c == '_'));
        }
        /// <summary>
        /// Dispatches on the current character, which must lie inside the current line. The '/'
        /// test has to come before the special-character fallback so that comments are recognized.
        /// </summary>
        private void Analyze()
        {

            if (mCurrentLine[mCurrentChar] == '\"')
            {
                ScanString();
            }
            else if (mCurrentLine[mCurrentChar] == '/')
            {
                ScanDivisor();
            }
            else if (mCurrentLine[mCurrentChar] == '#')
            {
                ScanPreProc();
            }
            else if (IsIdentBegin(mCurrentLine[mCurrentChar]))
            {
                ScanIdentifier();
            }
            else if (char.IsDigit(mCurrentLine[mCurrentChar]))
            {
                ScanNumber();
            }
            else if (char.IsWhiteSpace(mCurrentLine[mCurrentChar]))
            {
                IgnoreWhiteSpace();
            }
            else
            {
                ScanSpecialChar();
            }
        }

        private void IgnoreWhiteSpace()
        {
            bool Cond = true;

            while (Cond)
            {
                // Steps past the whitespace. Empty lines and line ends are crossed by reading
                // further lines, so whitespace spanning lines counts as one gap.
                ++mCurrentChar;
                while (mCurrentChar >= mCurrentLine.Length)
                {
                    mCurrentLine = mFileStream.ReadLine();
                    if (mCurrentLine == null)
                    {
                        // At the end of the file, mCurrentLine is left null and no flag is set,
                        // which makes NextTerm return false.
                        mCurrentChar = 0;
                        return;
                    }
                    mCurrentChar = 0;
                }
                Cond = char.IsWhiteSpace(mCurrentLine[mCurrentChar]);
            }
            // Scans the first non-whitespace character straight away, so a NextTerm call that
            // starts on whitespace still returns a real term.
            Analyze();
        }
        /// <summary>
        /// Read a Integer or Double Number
        /// </summary>
        private void ScanNumber()
        {
            // Collects characters into Nr. An 'x' switches to hex and a '.' switches to float:
            // "0x1A" collects "0x1A" with hex style, and "1.5" collects "1.5" with float style.
            string Nr = mCurrentLine[mCurrentChar].ToString();

            bool Cond = true;
            NumberStyles NrStyle = NumberStyles.None;

            while (++mCurrentChar < mCurrentLine.Length)
            {
                if (mCurrentLine[mCurrentChar] == 'x' || mCurrentLine[mCurrentChar] == '.')
                {
                    NrStyle = (mCurrentLine[mCurrentChar] == 'x') ? NumberStyles.HexNumber : NumberStyles.Float;                    
                }
                else if (!char.IsNumber(mCurrentLine[mCurrentChar]))
                {
                    // Once 'x' has been seen, letters are kept as hex digits. TryParse later
                    // rejects letters outside A to F.
                    if ((NrStyle == NumberStyles.HexNumber) && char.IsLetterOrDigit(mCurrentLine[mCurrentChar]))
                    {
                        Cond = true;
                    }
                    else
                    {
                        // The first character that does not belong to the number ends it without
                        // being consumed, so in "10u" the 'u' becomes the next term.
                        Cond = false;
                    }
                }
                if (Cond)
                {
                    Nr += mCurrentLine[mCurrentChar].ToString();

                }
                else
                {
                    break;
                }
            }

            // The style found while scanning decides which parser runs, and that parser sets
            // either the integer flag or the double flag.
            if (NrStyle == NumberStyles.HexNumber)
            {
                ParseInteger(Nr, NumberStyles.HexNumber);
            }
            else if (NrStyle == NumberStyles.Float)
            {
                ParseDouble(Nr);
            }
            else
            {          
                ParseInteger(Nr, NumberStyles.Integer);
            }

 
        }

        private void ScanIdentifier()
        {
            bool Cond = true;
            while (Cond)
            {
                mParsedIdentifier += mCurrentLine[mCurrentChar].ToString();

                mCurrentChar++;

                // The identifier ends at the line end or at the first character that is not a
                // letter, '_' or digit. It never continues onto the next line.
                if (mCurrentChar >= mCurrentLine.Length || !(IsIdentBegin(mCurrentLine[mCurrentChar]) || char.IsNumber(mCurrentLine[mCurrentChar])))
                {
                    Cond = false;
                }

            }
            mIsIdentifier = true;
        }

        private void ScanPreProc()
        {
            // A '#' as the last character of a line has no command after it and throws.
            if (++mCurrentChar >= mCurrentLine.Length)
            {
                throw new LoggedException("Parser: Error alone #");
            }

            bool Cond = true;
            while (Cond)
            {
                mParsedPrePocessorCmd += mCurrentLine[mCurrentChar].ToString();

                ++mCurrentChar;

                // The command runs up to the next whitespace or the line end, so "#define" yields
                // "define".
                if (mCurrentChar >= mCurrentLine.Length || char.IsWhiteSpace(mCurrentLine[mCurrentChar]))
                {
                    Cond = false;
                }


            }
            mIsPreProcessorCmd = true;
        }

        private void ScanSpecialChar()
        {
            mParsedSpecialChar = mCurrentLine[mCurrentChar];
            mIsSpecialChar = true;
            // Consumes exactly one character as the term.
            mCurrentChar++;
        }
        
        /// <summary>
        /// Check if next char is a devisor, and a comment or a special char
        /// </summary>
        private void ScanDivisor()
        {
            // A '/' at the end of a line cannot start a comment, so it is returned as a special
            // character.
            if (mCurrentChar + 1 >= mCurrentLine.Length)
            {
                ScanSpecialChar();
                return;
            }

            mCurrentChar++;

            if (mCurrentLine[mCurrentChar] == '/')
            {
                ReadComment();
            }
            else if (mCurrentLine[mCurrentChar] == '*')
            {
                ReadBlockComment();
            }
            else
            {
                // Steps back so that ScanSpecialChar returns the '/' itself, leaving the following
                // character for the next term.
                mCurrentChar--;
                ScanSpecialChar();
            }

        }
        
        /// <summary>
        /// Read an c like comment
        /// </summary>
        private void ReadComment()
        {
            // The whole rest of the line, including the leading "//", becomes the comment text.
            mParsedComment = "//";
            while (++mCurrentChar < mCurrentLine.Length)
            {
                mParsedComment += mCurrentLine[mCurrentChar].ToString();
            }
            // Marks the line as done, so the next NextTerm reads a new line.
            mLineScanned = true;
            mIsComment = true;
        }
        /// <summary>
        /// Read an c like block comment
        /// </summary>
        private void ReadBlockComment()
        {
            bool Cond = false;
            bool BlockBegin = false;

            mParsedComment = "/*";

            while (!Cond)
            {

                // The comment may span lines. Line breaks are not added to the text, so the pieces
                // are joined directly.
                if (++mCurrentChar >= mCurrentLine.Length)
                {
                    mCurrentLine = mFileStream.ReadLine();
                    if (mCurrentLine == null)
                    {
                        throw new LoggedException("Parser: EOF reached and didn't find block comment end");
                    }
                    mCurrentChar = 0;
                    // an empty line has no char to read, the next one is taken
                    if (mCurrentLine.Length == 0)
                    {
                        continue;
                    }
                }
                mParsedComment += mCurrentLine[mCurrentChar].ToString();

                if (BlockBegin)
                {
                    Cond = (mCurrentLine[mCurrentChar] == '/');
                    BlockBegin = false;
                }

                BlockBegin = (mCurrentLine[mCurrentChar] == '*');
            }
            // Moves past the closing '/', so the next term starts right after the comment.
            mCurrentChar++;
            mIsComment = true;
        }
        /// <summary>
        /// Reads all the chars between the quotes into a string
        /// </summary>
        private void ScanString()
        {
            // A quote as the last character of a line throws. An empty literal "" sets IsString
            // with an empty value.
            if (++mCurrentChar >= mCurrentLine.Length)
            {
                throw new LoggedException("Parser: syntax error, \" character ");
            }
            // There are no escape sequences: the literal ends at the next quote, and it has to
            // close on the same line or a LoggedException is thrown.
            while (mCurrentLine[mCurrentChar] != '\"')
            {
                mParsedString += mCurrentLine[mCurrentChar].ToString();

                if (++mCurrentChar >= mCurrentLine.Length)
                {
                    throw new LoggedException("Parser: missing \"");
                }
            }
            mCurrentChar++;
            mIsString = true;
        }

        /// <summary>
        /// Get next term of the document and try to analyse term
        /// </summary>
        /// <returns>true, if next term could be read</returns>
        public bool NextTerm()
        {
            // Reads a new line only when the previous one has been used up. At the end of the file
            // it returns false.
            if (mLineScanned)
            {
                mCurrentLine = mFileStream.ReadLine();
                if (mCurrentLine == null)
                {
                    return false;
                }
                mCurrentChar = 0;
                mLineScanned = false;
            }

            // Clears the previous term so that only the flag set by this call is true.
            ResetParsedData();

            if (mCurrentLine != null)
            {
                // Empty lines contain no term, so they are skipped before Analyze, which needs a
                // valid index.
                while (mCurrentLine.Length == 0)
                {
                    mCurrentLine = mFileStream.ReadLine();
                    if (mCurrentLine == null)
                    {
                        return false;
                    }
                    mCurrentChar = 0;
                }

                Analyze();

                // Once the term has used up the line, the next call fetches a new line. This uses
                // mCurrentLine as it is now, which may be a later line if whitespace or a block
                // comment crossed lines.
                if ((mCurrentLine != null) && (mLineScanned == false) && (mCurrentChar >= mCurrentLine.Length))
                {
                    mLineScanned = true;
                }
            }

            // Returns false when a whitespace scan ran into the end of the file during this call.
            return mCurrentLine != null;
        }
    }

    #endregion
    
    #endregion
    
    #region Misc
    /// <summary>
    /// Subclasses an existing window through NativeWindow so that its messages also pass through
    /// the WndProc below.
    /// </summary>
    public class MessageFilter : NativeWindow
    {
        public event EventHandler DevicesChanged;

        private IntPtr windowHandle;

        public MessageFilter(IntPtr Handle)
        {
            windowHandle = Handle;
            // Subclassing starts as soon as the object is constructed.
            add();
        }

        public void add()
        {
            // Attaches this object to the stored handle. It is called by the constructor and can
            // be called again after remove.
            this.AssignHandle(windowHandle);
        }

        public void remove()
        {
            // Detaches from the window, after which DevicesChanged is no longer raised.
            this.ReleaseHandle();
        }


        protected override void WndProc(ref Message m)
        {
            // The message is handed to the window's normal processing first, and the event comes
            // afterwards.
            base.WndProc(ref m);

            // Only messages for the stored handle with this message id are examined.
            if ((windowHandle == m.HWnd) && (m.Msg == 0x219))
            {

                // Only these three WParam values raise the event. Other values of the same message
                // are passed through silently.
                if ((m.WParam == (IntPtr)7) || (m.WParam == (IntPtr)0x8000) || (m.WParam == (IntPtr)0x8004))
                {

                    if (DevicesChanged != null)
                    {
                        // Raised on the thread that processes the window's messages, with no
                        // details about the change.
                        DevicesChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
    }

    #endregion

}
