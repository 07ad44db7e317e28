// Stand-in for the evaluation board behind the USB-serial chip: the programmer MCU's firmware
// (application and bootloader), its three current sensors, the external EEPROM and the MCU's
// calibration flash sector. It answers the byte protocol the program speaks from its own state.
// Bench values (currents, temperature, ...) come from BenchSettings, re-read at each Open and
// each start of a readout; the memories keep their content for the lifetime of the process.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace FTD2XX_NET
{
    public sealed class SimulatedBoard
    {
        public static readonly SimulatedBoard Instance = new SimulatedBoard();

        public const uint DeviceId = 0x04036015;            // vendor 0403, product 6015
        public const uint LocationId = 0x0121;
        public const string SerialNumber = "SIM00001";
        public const string Description = "Current Sensor Evaluation Board (simulated)";

        private const double AdcFullScale = 3.3;
        private const int AdcMax = 4095;
        private const double VrefVolts = 1.65;
        private const ushort GainCodePowerUp = 0x100;        // register 0x20 after reset
        private const double OffsetVoltsPerCode = 0.0005;    // register 0x21, sign and magnitude
        private const int FramesPerChunk = 100;              // 10k samples/s, one chunk every 10 ms
        private const int ChunkMs = 10;
        private const int RxLimit = 256 * 1024;              // what the driver buffers before it drops

        private class Sensor
        {
            public ushort[] Eeprom = new ushort[18];
            public ushort[] Registers = new ushort[256];
            public ushort LatchedRegister;
            public bool TestMode;
        }

        private readonly object mLock = new object();
        private readonly Queue<byte> mRx = new Queue<byte>();   // bytes on their way to the PC
        private readonly Sensor[] mSensors = { new Sensor(), new Sensor(), new Sensor() };
        private readonly byte[] mFlash = new byte[14];
        private readonly byte[] mExtEeprom = new byte[256];
        private readonly List<byte[]> mBlocks = new List<byte[]>();
        private BenchSettings mBench = new BenchSettings();
        private bool mMemoryLoaded;
        private byte mExtAddress;
        private byte mOutputMap;
        private bool mMuxEnabled;
        private double mMuxVolts;           // enableMux's voltage byte, in 10 mV steps
        private bool mInBootloader;
        private bool mBlockExpected;
        private bool mFlashed;
        private byte[] mPendingHeader;                          // header whose payload frame comes next
        private byte mReadoutType;
        private bool mStreaming;
        private readonly Stopwatch mStreamClock = new Stopwatch();
        private long mFramesDone;

        public bool Opened { get; private set; }
        public bool InBootloader { get { lock (mLock) return mInBootloader; } }
        /// <summary>Firmware blocks the bootloader received since it was last entered.</summary>
        public List<byte[]> ReceivedBlocks { get { lock (mLock) return new List<byte[]>(mBlocks); } }

        internal bool Open()
        {
            lock (mLock)
            {
                if (Opened)
                    return false;
                mBench = BenchSettings.Load();
                if (!mMemoryLoaded)
                    LoadMemories();
                foreach (Sensor s in mSensors)
                    s.Registers[0x24] = mBench.HwId;
                mRx.Clear();
                mPendingHeader = null;
                Opened = true;
                return true;
            }
        }

        internal void Close()
        {
            lock (mLock)
            {
                // The chip drops what the PC no longer reads; the stream is stopped with it.
                mStreaming = false;
                mRx.Clear();
                Opened = false;
            }
        }

        private void LoadMemories()
        {
            for (int i = 0; i < mExtEeprom.Length; i++)
                mExtEeprom[i] = 0xFF;
            byte[] image = mBench.ExtEepromImage();
            Array.Copy(image, mExtEeprom, Math.Min(image.Length, mExtEeprom.Length));
            // Calibrated at the factory: zero offsets and the marker of output map 0 (0xAAAA).
            mFlash[12] = 0xAA;
            mFlash[13] = 0xAA;
            foreach (Sensor s in mSensors)
                ResetRegisters(s);
            mMemoryLoaded = true;
        }

        private void ResetRegisters(Sensor s)
        {
            Array.Clear(s.Registers, 0, s.Registers.Length);
            s.Registers[0x20] = GainCodePowerUp;
            s.Registers[0x24] = mBench.HwId;
            s.TestMode = false;
        }

        // ---- the PC side of the link (called by FTDI) ----

        internal void PurgeRx()
        {
            lock (mLock)
            {
                mRx.Clear();
                if (mStreaming)
                    mFramesDone = FramesDue();
            }
        }

        internal int Available()
        {
            lock (mLock)
            {
                Pump();
                return mRx.Count;
            }
        }

        /// <summary>Waits until count bytes are there or timeoutMs passed (-1: no limit).</summary>
        internal int Transmit(byte[] buffer, int count, int timeoutMs)
        {
            Stopwatch sw = Stopwatch.StartNew();
            lock (mLock)
            {
                while (true)
                {
                    Pump();
                    if (mRx.Count >= count || (timeoutMs >= 0 && sw.ElapsedMilliseconds >= timeoutMs))
                        break;
                    Monitor.Wait(mLock, 2);
                }
                int n = Math.Min(count, mRx.Count);
                for (int i = 0; i < n; i++)
                    buffer[i] = mRx.Dequeue();
                return n;
            }
        }

        /// <summary>One Write of the PC: the program writes each frame in one piece.</summary>
        internal void Receive(byte[] chunk)
        {
            lock (mLock)
            {
                if (chunk.Length == 0)
                    return;
                if (mInBootloader)
                    Bootloader(chunk);
                else if (mPendingHeader != null)
                {
                    byte[] header = mPendingHeader;
                    mPendingHeader = null;
                    Payload(header, chunk);
                    Reply(chunk.Length > 1 ? chunk[1] : chunk[0]);
                }
                else if (chunk[0] == 0xAA && chunk.Length >= 5)
                    Command(chunk);
                else if (chunk.Length == 1 && chunk[0] == 0x12)
                    mRx.Enqueue(0x20);      // "reset to application" while already there: acknowledged
                // anything else is not understood and gets no answer
                Monitor.PulseAll(mLock);
            }
        }

        private void Reply(byte cmd, params byte[] data)
        {
            mRx.Enqueue(cmd);
            mRx.Enqueue((byte)data.Length);
            foreach (byte b in data)
                mRx.Enqueue(b);
        }

        // ---- bootloader: single command bytes and raw blocks, each acknowledged with 0x20 ----

        private void Bootloader(byte[] chunk)
        {
            if (mBlockExpected)
            {
                mBlocks.Add(chunk);
                mBlockExpected = false;
            }
            else if (chunk.Length == 1 && chunk[0] == 0x10)
                mBlockExpected = true;
            else if (chunk.Length == 1 && chunk[0] == 0x12)
            {
                mInBootloader = false;
                if (mBlocks.Count > 0)
                    mFlashed = true;
            }
            else if (!(chunk.Length == 1 && chunk[0] == 0x11))
                return;                     // a normal frame: the bootloader does not answer it
            mRx.Enqueue(0x20);
        }

        // ---- application: [0xAA, cmd, sensor, nOut, nIn], answered [cmd, N, data] ----

        private void Command(byte[] h)
        {
            byte cmd = h[1];
            Sensor s = mSensors[Math.Min((int)h[2], 2)];
            if (h[3] > 0)
            {
                mPendingHeader = h;
                Reply(cmd);
                return;
            }
            switch (cmd)
            {
                case 0x11: s.TestMode = true; Reply(cmd); break;
                case 0x10:
                    byte[] eep = new byte[36];
                    for (int i = 0; i < 18; i++)
                    {
                        eep[2 * i] = (byte)(s.Eeprom[i] >> 8);
                        eep[2 * i + 1] = (byte)s.Eeprom[i];
                    }
                    Reply(cmd, eep);
                    break;
                case 0x13:
                    foreach (Sensor sensor in mSensors)
                        ResetRegisters(sensor);
                    Reply(cmd);
                    break;
                case 0x14:
                    mBench = BenchSettings.Load();      // a running program sees changed currents
                    Reply(cmd);
                    if (mReadoutType == 1)
                        TriggeredCapture();
                    else
                    {
                        mStreaming = true;
                        mFramesDone = 0;
                        mStreamClock.Restart();
                    }
                    break;
                case 0x15: mStreaming = false; Reply(cmd); break;
                case 0x18: ushort v = s.Registers[s.LatchedRegister & 0xFF]; Reply(cmd, (byte)v, (byte)(v >> 8)); break;
                case 0x19: mStreaming = false; Reply(cmd); mInBootloader = true; mBlockExpected = false; mBlocks.Clear(); break;
                case 0x21: ushort fw = mFlashed ? (ushort)46 : mBench.FwVersion; Reply(cmd, (byte)(fw >> 8), (byte)fw); break;
                case 0x25:
                    byte[] ext = new byte[16];
                    for (int i = 0; i < 16; i++)
                        ext[i] = mBench.ExtEepromPresent ? mExtEeprom[(mExtAddress + i) & 0xFF] : (byte)0xFF;
                    Reply(cmd, ext);
                    break;
                case 0x27: Reply(cmd, (byte)(mBench.ExtEepromPresent ? 1 : 0)); break;
                case 0x28:
                    byte[] t = new byte[6];
                    for (int i = 0; i < 3; i++)
                    {
                        int raw = (int)Math.Round((mBench.Temperature[i] - 65) * 16 + 2048);
                        t[2 * i] = (byte)raw;
                        t[2 * i + 1] = (byte)(raw >> 8);
                    }
                    Reply(cmd, t);
                    break;
                case 0x31: int vs = (int)Math.Round(mBench.Vsens * 4000); Reply(cmd, (byte)(vs >> 16), (byte)(vs >> 8), (byte)vs); break;
                case 0x33: Reply(cmd, (byte[])mFlash.Clone()); break;
            }
        }

        private void Payload(byte[] h, byte[] p)
        {
            Sensor s = mSensors[Math.Min((int)h[2], 2)];
            switch (h[1])
            {
                case 0x26:
                    for (int i = 0; i < 18 && 2 * i + 1 < p.Length; i++)
                        s.Eeprom[i] = (ushort)((p[2 * i] << 8) | p[2 * i + 1]);
                    break;
                case 0x16: mReadoutType = p[0]; break;
                case 0x17: s.LatchedRegister = (ushort)((p[0] << 8) | p[1]); break;
                case 0x30:
                    if (p[0] != 0x24)       // the hardware id is read-only
                        s.Registers[p[0]] = (ushort)((p[1] << 8) | p[2]);
                    break;
                case 0x22: mOutputMap = p[0]; break;
                case 0x29: mMuxEnabled = p[0] == 1; mMuxVolts = p[1] / 100.0; break;
                case 0x32:
                    // stored with the bytes of each word swapped: readFlash is decoded little-endian
                    for (int i = 0; i + 1 < p.Length && i + 1 < mFlash.Length; i += 2)
                    {
                        mFlash[i] = p[i + 1];
                        mFlash[i + 1] = p[i];
                    }
                    break;
                case 0x23:
                    if (mBench.ExtEepromPresent)
                        for (int i = 1; i < p.Length && i <= 16; i++)
                            mExtEeprom[(p[0] + i - 1) & 0xFF] = p[i];
                    break;
                case 0x24: mExtAddress = p[0]; break;
            }
        }

        // ---- readout ----

        /// <summary>Output of sensor k: Vref + I x sensitivity (gain code 0x20) + offset (code 0x21).</summary>
        private int AoutCounts(int k)
        {
            if (mMuxEnabled)
                return Counts(mMuxVolts);   // the mux puts its voltage on every input
            Sensor s = mSensors[k];
            double mVperA = mBench.Sensitivity * (GainCodePowerUp + 0x200) / (s.Registers[0x20] + 0x200);
            int code = s.Registers[0x21];   // sign and magnitude: 0x28 is +40, 0xA8 is -40
            double offset = ((code & 0x80) != 0 ? -(code & 0x7F) : (code & 0x7F)) * OffsetVoltsPerCode;
            return Counts(VrefVolts + mBench.Current[k] * mVperA / 1000 + offset);
        }

        private static int Counts(double volts)
        {
            return Math.Max(0, Math.Min(AdcMax, (int)Math.Round(volts / AdcFullScale * AdcMax)));
        }

        private long FramesDue()
        {
            return mStreamClock.ElapsedMilliseconds / ChunkMs * FramesPerChunk;
        }

        /// <summary>Puts the continuous frames due by now into the receive queue.</summary>
        private void Pump()
        {
            if (!mStreaming)
                return;
            long due = FramesDue();
            if (due <= mFramesDone)
                return;
            byte[] f = new byte[12];
            f[0] = 0xAA;
            int vref = Counts(mMuxEnabled ? mMuxVolts : VrefVolts);
            for (int k = 0; k < 3; k++)
            {
                int aout = AoutCounts(k);
                f[1 + 3 * k] = (byte)aout;
                f[2 + 3 * k] = (byte)vref;
                f[3 + 3 * k] = (byte)(((aout >> 8) << 4) | (vref >> 8));
            }
            f[10] = 0;                      // no over-current detected
            for (int i = 1; i < 11; i++)
                f[11] += f[i];
            for (; mFramesDone < due; mFramesDone++)
                if (mRx.Count < RxLimit)
                    foreach (byte b in f)
                        mRx.Enqueue(b);
        }

        /// <summary>Triggered mode: one 0xAB, then 10,000 frames of 10 bytes.</summary>
        private void TriggeredCapture()
        {
            int[] a = { AoutCounts(0), AoutCounts(1), AoutCounts(2) };
            int r = Counts(VrefVolts);
            byte[] f = {
                (byte)a[0], (byte)a[1], (byte)a[2], (byte)r, (byte)r, (byte)r,
                (byte)(((a[0] >> 8) << 4) | (a[1] >> 8)), (byte)(((a[2] >> 8) << 4) | (r >> 8)),
                (byte)(((r >> 8) << 4) | (r >> 8)), 0 };
            mRx.Enqueue(0xAB);
            for (int i = 0; i < 10000; i++)
                foreach (byte b in f)
                    mRx.Enqueue(b);
        }
    }
}
