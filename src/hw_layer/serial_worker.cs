using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using TostOtomatv1.Loging;

/*
 * Serving units are Modbus RTU slaves on one serial line (19200 8N1), each at its ServingUnit.Adres.
 * Frames: address, function, data, CRC-16 (polynomial 0xA001, start 0xFFFF, low byte first).
 * Registers are 16 bit, sent high byte first; a 32-bit value takes two registers, high word first.
 *
 * Written with function 16 (write multiple registers) from register 0, on every poll:
 *    0 IstenenUrun (command, 0 = none)    1 UstSicaklik_Set    2 AltSicaklik_Set
 *    3 UstMotorTurZamani                  4 IticiHizi          5-6 IticiPos1_Step
 *    7-8 IticiPos2_Step                   9-10 IticiPos3_Step  11-12 IticiPos4_Step
 *   13 AsansorHizi                       14-15 AsansorPos1_Step 16-17 AsansorPos2_Step
 *   18 TostPisirmeSuresi (seconds)
 * Read with function 3 (read holding registers) from register 32:
 *   32 Prg_Status (0 idle, below 1000 running, 1000 done or full, 1001 empty)
 *   33 Ust_Sicaklik   34 Alt_Sicaklik   35 input bits
 * Input bits (Input_Status shows them bit 15 first, so character i is bit 15 - i):
 *   3 elevator down, 4 pusher back, 5 cassette motor running, 6 to 9 cassette 1 to 4 holds items.
 *
 * A command starts when the unit is idle (Prg_Status 0) and ends in a result code; the unit returns
 * Prg_Status to 0 when the command register is set back to 0. Commands as frmHWTest sends them:
 * 100-102 pusher, 200-202 elevator, 301/302 cassette motor, 303/304 drop from cassette 1/2,
 * 501/502 toast from cassette 1/2 (cooks TostPisirmeSuresi), 700/701/703 drink (703 gives one),
 * 800+n check cassette n (1000 full, 1001 empty), 900 relay, 910 self test.
 */
namespace TostOtomatv1.hw_layer
{
    /// <summary>
    /// Talks to the serving units on one serial line.
    /// </summary>
    public class serial_worker
    {
        public const int REG_WRITE = 0, WRITE_COUNT = 19, REG_READ = 32, READ_COUNT = 4;

        public List<service_unit> service_units = new List<service_unit>();

        SerialPort port;
        Thread thread;
        volatile bool running;

        /// <summary>
        /// Loads the units, opens the port named in the Settings row and starts the poll loop.
        /// </summary>
        public void Start()
        {
            LoadUnitsFromDB();
            try
            {
                port = new SerialPort(clsStatics.GetSettings(false).UnitsPort, 19200, Parity.None, 8, StopBits.One);
                port.ReadTimeout = 200;
                port.WriteTimeout = 200;
                port.Open();
            }
            catch (Exception ex)
            {
                Log.Error("serial_worker.Start", ex.Message);
                return;
            }
            running = true;
            thread = new Thread(Loop) { IsBackground = true, Name = "serial_worker" };
            thread.Start();
            Log.Info("serial_worker started", port.PortName);
        }

        public void Stop()
        {
            running = false;
            if (thread != null) thread.Join(2000);
            if (port != null) port.Close();
        }

        public bool IsWorking()
        {
            return running && port != null && port.IsOpen;
        }

        void Loop()
        {
            while (running)
            {
                foreach (service_unit u in service_units.Where(x => x.Active).ToList())
                {
                    if (!running) break;
                    PollUnit(u);
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Writes the unit's parameters and command, reads its state back. Each new error is logged once.
        /// </summary>
        bool PollUnit(service_unit u)
        {
            try
            {
                ushort[] w = new ushort[WRITE_COUNT];
                w[0] = u.IstenenUrun;
                w[1] = u.UstSicaklik_Set;
                w[2] = u.AltSicaklik_Set;
                w[3] = u.UstMotorTurZamani;
                w[4] = u.IticiHizi;
                Put32(w, 5, u.IticiPos1_Step);
                Put32(w, 7, u.IticiPos2_Step);
                Put32(w, 9, u.IticiPos3_Step);
                Put32(w, 11, u.IticiPos4_Step);
                w[13] = u.AsansorHizi;
                Put32(w, 14, u.AsansorPos1_Step);
                Put32(w, 16, u.AsansorPos2_Step);
                w[18] = u.TostPisirmeSuresi;
                WriteRegisters(u.Address, REG_WRITE, w);

                ushort[] r = ReadRegisters(u.Address, REG_READ, READ_COUNT);
                u.Prg_Status = r[0];
                u.Ust_Sicaklik = (short)r[1];
                u.Alt_Sicaklik = (short)r[2];
                u.Input_Status = Convert.ToString(r[3], 2).PadLeft(16, '0');
                u.LastResponseTime = DateTime.Now;
                u.LastError = null;
                return true;
            }
            catch (Exception ex)
            {
                if (ex.Message != u.LastError)
                    Log.Error("serial_worker", "unit " + u.ServingUnitID + " addr " + u.Address, ex.Message);
                u.LastError = ex.Message;
                return false;
            }
        }

        static void Put32(ushort[] regs, int i, uint value)
        {
            regs[i] = (ushort)(value >> 16);
            regs[i + 1] = (ushort)value;
        }

        void WriteRegisters(byte address, int start, ushort[] values)
        {
            byte[] req = new byte[9 + values.Length * 2];
            req[0] = address;
            req[1] = 16;
            req[2] = (byte)(start >> 8);
            req[3] = (byte)start;
            req[4] = (byte)(values.Length >> 8);
            req[5] = (byte)values.Length;
            req[6] = (byte)(values.Length * 2);
            for (int i = 0; i < values.Length; i++)
            {
                req[7 + i * 2] = (byte)(values[i] >> 8);
                req[8 + i * 2] = (byte)values[i];
            }
            Transact(req, 8);
        }

        ushort[] ReadRegisters(byte address, int start, int count)
        {
            byte[] req = { address, 3, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count, 0, 0 };
            byte[] ans = Transact(req, 5 + count * 2);
            if (ans[2] != count * 2)
                throw new InvalidDataException("Wrong byte count: " + Log.HexDump(ans));
            ushort[] values = new ushort[count];
            for (int i = 0; i < count; i++)
                values[i] = (ushort)(ans[3 + i * 2] << 8 | ans[4 + i * 2]);
            return values;
        }

        /// <summary>
        /// Sends a request (its last two bytes get the CRC) and reads the answer of the given length,
        /// or a 5-byte exception answer. Throws TimeoutException when the unit does not answer in time.
        /// </summary>
        byte[] Transact(byte[] req, int length)
        {
            ushort crc = Crc16(req, req.Length - 2);
            req[req.Length - 2] = (byte)crc;
            req[req.Length - 1] = (byte)(crc >> 8);
            port.DiscardInBuffer();
            port.Write(req, 0, req.Length);

            byte[] ans = new byte[length];
            int n = 0;
            while (n < length)
            {
                n += port.Read(ans, n, length - n);
                if (n >= 5 && ans[1] == (req[1] | 0x80))
                    length = 5;
            }
            Array.Resize(ref ans, length);
            if (Crc16(ans, length - 2) != (ans[length - 2] | ans[length - 1] << 8))
                throw new InvalidDataException("CRC error: " + Log.HexDump(ans));
            if (ans[0] != req[0])
                throw new InvalidDataException("Wrong address: " + Log.HexDump(ans));
            if (ans[1] != req[1])
                throw new InvalidDataException("Unexpected answer (exception code " + ans[2] + "): " + Log.HexDump(ans));
            return ans;
        }

        public static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        public service_unit GetUnitByID(int unit_id)
        {
            return service_units.FirstOrDefault(x => x.ServingUnitID == unit_id);
        }

        /// <summary>
        /// Creates a service_unit for each ServingUnit row, or copies the row's parameters into it.
        /// </summary>
        public void LoadUnitsFromDB()
        {
            using (var context = new tostdbEntities())
            {
                foreach (ServingUnit row in context.ServingUnit.OrderBy(x => x.UnitId))
                {
                    service_unit u = GetUnitByID(row.UnitId);
                    if (u == null)
                    {
                        u = new service_unit { ServingUnitID = row.UnitId };
                        service_units.Add(u);
                    }
                    u.Address = (byte)row.Adres;
                    u.UnitType = (UrunTipi)row.Type;
                    u.Active = row.Active;
                    u.UstSicaklik_Set = (ushort)row.UstSicaklik_Set;
                    u.AltSicaklik_Set = (ushort)row.AltSicaklik_Set;
                    u.UstMotorTurZamani = (ushort)row.UstMotorTurZamani;
                    u.IticiHizi = (ushort)row.IticiHizi;
                    u.IticiPos1_Step = (uint)row.IticiPos1_Step;
                    u.IticiPos2_Step = (uint)row.IticiPos2_Step;
                    u.IticiPos3_Step = (uint)row.IticiPos3_Step;
                    u.IticiPos4_Step = (uint)row.IticiPos4_Step;
                    u.AsansorHizi = (ushort)row.AsansorHizi;
                    u.AsansorPos1_Step = (uint)row.AsansorPos1_Step;
                    u.AsansorPos2_Step = (uint)row.AsansorPos2_Step;
                }
            }
        }
    }
}
