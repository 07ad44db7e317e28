/*
 * Checks helper routines the other modules use: byte ordering conversions, configuration file
 * creation and reload, parsing of the text format, value equality of Date, and Logger output. The
 * tests are independent of each other. The two that touch shared state, the thread culture and the
 * Logger singleton's event, restore it in a finally block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using HelperLibrary;
using ProgrammerModule;
using Xunit;

namespace ModuleTests
{
    public class HelperLibraryTests
    {
        [Fact]
        public void ByteOrderingsOfTheProtocol()
        {
            byte[] frame = { 0x12, 0x34, 0x56, 0x78 };
            Assert.Equal(0x1234, ByteConversions.ToUint16(new byte[] { 0x12, 0x34 }, ByteConversions.eByteOrdering.BigEndian));
            Assert.Equal(0x3412, ByteConversions.ToUint16(new byte[] { 0x12, 0x34 }, ByteConversions.eByteOrdering.LittleEndian));
            // ToUint16 takes exactly two bytes; a four-byte frame throws rather than reading its
            // first pair.
            Assert.ThrowsAny<Exception>(() => ByteConversions.ToUint16(frame, ByteConversions.eByteOrdering.BigEndian));
            // ToUInt16Array splits the frame into consecutive pairs, each ordered as given: 12 34
            // 56 78 gives 0x1234, 0x5678 big-endian and 0x3412, 0x7856 little-endian.
            Assert.Equal(new ushort[] { 0x1234, 0x5678 }, ByteConversions.ToUInt16Array(frame, ByteConversions.eByteOrdering.BigEndian));
            Assert.Equal(new ushort[] { 0x3412, 0x7856 }, ByteConversions.ToUInt16Array(frame, ByteConversions.eByteOrdering.LittleEndian));
            Assert.Equal(new byte[] { 0xAB, 0xCD }, ByteConversions.ToByteArray((ushort)0xABCD, ByteConversions.eByteOrdering.BigEndian));
            Assert.Equal(new byte[] { 0xCD, 0xAB }, ByteConversions.ToByteArray((ushort)0xABCD, ByteConversions.eByteOrdering.LittleEndian));
        }

        [Fact]
        public void ConfigurationWritesDefaultsWhenMissingAndReadsThemBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                Configuration config = new CurrentConfig();
                // The file does not exist yet, so GetConfiguration writes it with defaults; a
                // nonzero BlBaudRate shows a default was filled in.
                ConfigurationSerializer.GetConfiguration(ref config, file);
                Assert.True(File.Exists(file));
                int baudRate = ((CurrentConfig)config).BlBaudRate;
                Assert.NotEqual(0, baudRate);

                Configuration read = new CurrentConfig();
                // A second object read from that file must report the same baud rate and
                // little-endian ordering.
                ConfigurationSerializer.GetConfiguration(ref read, file);
                Assert.NotSame(config, read);
                Assert.Equal(baudRate, ((CurrentConfig)read).BlBaudRate);
                Assert.Equal(ByteConversions.eByteOrdering.LittleEndian, ((CurrentConfig)read).ByteOrdering);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void ParserReadsBlockCommentsOverEmptyLinesAndDecimalsInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as decimal separator, so reading "1.5" as 1.5 shows the parser
            // does not follow the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                TextReader reader = new StringReader("/* first\n\nlast */ 1.5");
                Parser parser = new Parser(ref reader);
                // The block comment spans an empty line yet comes back as a single comment term,
                // followed by the number.
                Assert.True(parser.NextTerm());
                Assert.True(parser.IsComment);
                Assert.True(parser.NextTerm());
                Assert.True(parser.IsDouble);
                Assert.Equal(1.5, parser.ParsedDouble);
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void DatesEqualByValueAndNeverNullOrAnotherType()
        {
            // The test only needs two equal argument triples and one that differs in its first
            // argument, whatever order Date's constructor uses.
            Date date = new Date(5, 3, 2020);
            Assert.True(date == new Date(5, 3, 2020));
            Assert.True(date != new Date(6, 3, 2020));
            Assert.False(date == null);
            Assert.True(date != null);
            // Equals with null, or with a string of the date's text, must return false.
            Assert.False(date.Equals(null));
            Assert.False(date.Equals("5.3.2020"));
        }

        [Fact]
        public void LoggerWritesToItsFileOnceEnabled()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            Logger log = Logger.Instance;
            string raised = null;
            // Keeps only the last event as level:text, so events can be checked whether logging is
            // enabled or not.
            Logger.LogEventHandler handler = (s, e) => raised = e.LogLvl + ":" + e.LogText;
            // Logger.Instance is shared, so the handler is removed again in finally.
            log.logEventHandler += handler;
            try
            {
                log.LogFileName = file;
                log.LogEnable = true;
                log.Log("entry one", Logger.LogLevel.WARNING);
                // With logging disabled the event still fires but nothing is written, so the file
                // holds only entry one, formatted as [WARNING] entry one.
                log.LogEnable = false;
                log.Log("entry two", Logger.LogLevel.DEBUG);
                Assert.Equal("DEBUG:entry two", raised);
                string text = File.ReadAllText(file);
                Assert.Contains("[WARNING] entry one", text);
                Assert.DoesNotContain("entry two", text);
            }
            finally { log.logEventHandler -= handler; }
        }
    }
}
