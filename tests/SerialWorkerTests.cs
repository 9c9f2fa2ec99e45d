/*
 * Checks serial_worker against the unit simulator, or against raw frames the test writes itself.
 * Each test gets a fresh database and unit end from the constructor, and its Procs is disposed in
 * Dispose. The worker is started through clsStatics, and unit state is then read from the shared
 * service_unit objects while the worker polls. Frame, Read and Request build and check Modbus RTU
 * frames by hand.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using TostOtomatv1.hw_layer;
using Xunit;

namespace TostOtomatv1.Tests
{
    /// <summary>
    /// The serial worker on one end of a socat pty pair, the unit simulator (or the test itself) on
    /// the other. The test host runs with the modem-line library preloaded (see the csproj).
    /// </summary>
    public class SerialWorkerTests : IDisposable
    {
        readonly Procs procs = new Procs();
        readonly string unitEnd;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from its own database
        /// and processes.
        /// </summary>
        public SerialWorkerTests() { unitEnd = procs.Units(TestDb.Fresh()); }

        public void Dispose() { procs.Dispose(); }

        void StartSimulator(params string[] units) { procs.Simulate(unitEnd, string.Join(" ", units)); }

        /// <summary>
        /// Polls every 20 ms and fails the test once ms milliseconds have passed.
        /// </summary>
        static void WaitFor(Func<bool> done, int ms = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < ms, "timed out waiting");
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void WorkerRunsACommandAndReadsTheUnits()
        {
            TestDb.Sql("UPDATE ServingUnit SET UstSicaklik_Set = 60, AltSicaklik_Set = 40");
            TestDb.Sql("UPDATE ServingUnit SET Active = 0 WHERE UnitId = 5");
            StartSimulator("1:2,0", "5:1");
            clsStatics.serial_Worker.Start();
            Assert.True(clsStatics.serial_Worker.IsWorking());

            service_unit u = clsStatics.serial_Worker.GetUnitByID(1);
            // The simulated unit takes its set points of 60 and 40 from the database and reports
            // them back.
            WaitFor(() => u.Ust_Sicaklik == 60 && u.Alt_Sicaklik == 40);
            // cassette 1 holds items, cassette 2 is empty, pusher back, elevator down
            Assert.Equal("0000000001011000", u.Input_Status);
            Assert.True((DateTime.Now - u.LastResponseTime).TotalSeconds < 2);

            // A requested product makes the program status reach exactly 1001; clearing the
            // request brings it back to 0.
            u.IstenenUrun = 802;
            WaitFor(() => u.Prg_Status >= 1000);
            Assert.Equal(1001, u.Prg_Status);
            u.IstenenUrun = 0;
            WaitFor(() => u.Prg_Status == 0);

            // unit 2 does not answer; unit 5 answers but is not active, so it is not polled
            Assert.Equal(DateTime.MinValue, clsStatics.serial_Worker.GetUnitByID(2).LastResponseTime);
            Assert.NotNull(clsStatics.serial_Worker.GetUnitByID(2).LastError);
            Assert.Equal(DateTime.MinValue, clsStatics.serial_Worker.GetUnitByID(5).LastResponseTime);

            clsStatics.serial_Worker.Stop();
            Assert.False(clsStatics.serial_Worker.IsWorking());
        }

        [Fact]
        public void SavedParametersReachTheUnits()
        {
            StartSimulator("1:1,1");
            clsStatics.serial_Worker.Start();
            service_unit u = clsStatics.serial_Worker.GetUnitByID(1);
            WaitFor(() => u.Ust_Sicaklik > 20);

            TestDb.Sql("UPDATE ServingUnit SET UstSicaklik_Set = 50, AltSicaklik_Set = 30, IticiPos1_Step = 70000 WHERE UnitId = 1");
            TestDb.Sql("UPDATE ServingUnit SET Active = 0, Adres = 9 WHERE UnitId = 2");
            clsStatics.UpdateServingUnitsParamtersFromDB();
            // Reloading copies IticiPos1_Step, Active and Address into the existing unit objects
            // at once. The new set points reach the unit's reported temperatures only through
            // later polls.
            Assert.Equal(70000u, u.IticiPos1_Step);
            Assert.False(clsStatics.serial_Worker.GetUnitByID(2).Active);
            Assert.Equal(9, clsStatics.serial_Worker.GetUnitByID(2).Address);
            WaitFor(() => u.Ust_Sicaklik == 50 && u.Alt_Sicaklik == 30);
        }

        static byte[] Frame(params byte[] body)
        {
            // The CRC is appended low byte first, as Modbus RTU frames carry it.
            ushort crc = serial_worker.Crc16(body, body.Length);
            return body.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
        }

        static byte[] Read(SerialPort port, int n)
        {
            byte[] b = new byte[n];
            for (int got = 0; got < n; )
                got += port.Read(b, got, n - got);
            return b;
        }

        static byte[] Request(SerialPort port)
        {
            byte[] b = Read(port, 8);
            // A function 16 write carries its byte count in byte 6, and the 8 bytes already read
            // include one data byte, so count + 1 bytes remain. For example, 38 data bytes leave
            // 39 more, giving a 47-byte frame. Every request's CRC is then checked.
            if (b[1] == 16)
                b = b.Concat(Read(port, b[6] + 1)).ToArray();
            Assert.Equal(Frame(b.Take(b.Length - 2).ToArray()), b);
            return b;
        }

        [Fact]
        public void BadAnswersAreRejected()
        {
            // Only unit 3 is active, so every request on the line is for it.
            TestDb.Sql("UPDATE ServingUnit SET Active = (UnitId = 3), IticiPos1_Step = 70000");
            clsStatics.UpdateServingUnitsParamtersFromDB();
            service_unit u = clsStatics.serial_Worker.GetUnitByID(3);
            u.IstenenUrun = 501;
            using (SerialPort unit = new SerialPort(unitEnd) { ReadTimeout = 5000 })
            {
                unit.Open();
                clsStatics.serial_Worker.Start();

                byte[] req = Request(unit);
                // address 3, function 16 from register 0, 19 registers: command 501, set points 180, ...
                Assert.Equal(new byte[] { 3, 16, 0, 0, 0, 19, 38, 0x01, 0xF5, 0, 180, 0, 180 }, req.Take(13));
                // Registers start at byte 7, so byte 17 is register 5. The value 70000 is
                // 0x00011170, sent high word first as 0, 1, 0x11, 0x70.
                Assert.Equal(new byte[] { 0, 1, 0x11, 0x70 }, req.Skip(17).Take(4));

                byte[] badCrc = Frame(3, 16, 0, 0, 0, 19);
                // Flips a bit in the high CRC byte and leaves the rest of the echo correct.
                badCrc[7] ^= 1;
                var faults = new (byte[] answer, string error)[]
                {
                    (badCrc, "CRC error"),
                    (Frame(4, 16, 0, 0, 0, 19), "Wrong address"),
                    (Frame(3, 0x90, 2), "Unexpected answer"),
                    (Frame(3, 16, 0), "timed out"),
                };
                foreach (var f in faults)
                {
                    unit.Write(f.answer, 0, f.answer.Length);
                    // Waiting for the next request makes sure the worker has handled the bad
                    // answer before LastError is checked. The five-byte frame, shorter than the
                    // eight-byte echo, ends in a timeout.
                    Request(unit);
                    Assert.Contains(f.error, u.LastError);
                }
                Assert.Equal(DateTime.MinValue, u.LastResponseTime);

                // A correct echo of the write lets the worker go on to read 4 registers from
                // register 32.
                unit.Write(Frame(3, 16, 0, 0, 0, 19), 0, 8);
                Assert.Equal(Frame(3, 3, 0, 32, 0, 4), Request(unit));
                // The registers are 0x03E9, which is 1001 for Prg_Status, then 55 and 45 for the
                // temperatures, then 0x0200. That last value sets bit 9, which shows as the
                // seventh character of the sixteen-character Input_Status.
                byte[] ans = Frame(3, 3, 8, 0x03, 0xE9, 0, 55, 0, 45, 0x02, 0x00);
                unit.Write(ans, 0, ans.Length);
                // Reading the next request again waits until this answer has been processed.
                Request(unit);
                Assert.Null(u.LastError);
                Assert.Equal(1001, u.Prg_Status);
                Assert.Equal(55, u.Ust_Sicaklik);
                Assert.Equal(45, u.Alt_Sicaklik);
                Assert.Equal("0000001000000000", u.Input_Status);
            }
        }
    }
}
