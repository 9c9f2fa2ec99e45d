using System;
using System.Linq;
using System.Threading;
using TostOtomatv1.hw_layer;
using TostOtomatv1.Loging;
using TostOtomatv1.MailSystem;

namespace TostOtomatv1
{
    public static class clsTeslimat
    {
        /// <summary>
        /// True when the unit's measured top and bottom plate temperatures have reached their set points.
        /// </summary>
        public static bool CheckUnitTemp(int unit_id)
        {
            service_unit u = clsStatics.serial_Worker.GetUnitByID(unit_id);
            if (u == null) return false;
            return u.Ust_Sicaklik >= u.UstSicaklik_Set && u.Alt_Sicaklik >= u.AltSicaklik_Set;
        }

        /// <summary>
        /// Makes inactive every active unit whose cassettes are all empty.
        /// </summary>
        public static void StockCheckDeActivateUnits()
        {
            using (var context = new tostdbEntities())
            {
                foreach (ServingUnit unit in context.ServingUnit.Where(u => u.Active).ToList())
                {
                    if (!context.Kasetler.Any(k => k.UnitID == unit.UnitId && k.StockAmount > 0))
                    {
                        unit.Active = false;
                    }
                }
                context.SaveChanges();
            }
        }
    
        /// <summary>
        /// Makes one job of the order on its unit: a toast from its cassette with its cooking
        /// option's time, or a drink. A done item takes one from its cassette's stock; a failed one
        /// marks its order's DeliveryStatus and is written as a mail record. True when done.
        /// </summary>
        public static bool TeslimEt(int job_id)
        {
            using (var context = new tostdbEntities())
            {
                JobList job = context.JobList.Find(job_id);
                Kasetler kaset = context.Kasetler.Find(job.KasetID);
                service_unit u = clsStatics.serial_Worker.GetUnitByID(job.UnitID);
                int ret = 0;
                if (u != null && clsStatics.serial_Worker.IsWorking())
                {
                    if (u.UnitType == UrunTipi.Tost)
                    {
                        int sure = context.Options.Find(job.PisirmeSekli).PisirmeSuresi;
                        u.TostPisirmeSuresi = (ushort)sure;
                        ret = DoCommand(u, (ushort)(500 + kaset.KasetSiraNo), sure + 60);
                    }
                    else
                    {
                        ret = DoCommand(u, 703, 10);
                    }
                }
                bool ok = (ret == 1000);
                if (ok) kaset.StockAmount--;
                Orders order = (from i in context.OrderItems join o in context.Orders on i.OrderId equals o.Id where i.JobID == job_id select o).FirstOrDefault();
                if (order != null && order.DeliveryStatus != "HATA") order.DeliveryStatus = ok ? "OK" : "HATA";
                context.SaveChanges();
                if (!ok)
                {
                    string msg = "Ürün verilemedi. JobID=" + job_id + " ProductID=" + job.ProductID + " Unit=" + job.UnitID + " Kaset=" + kaset.KasetSiraNo + " Sonuç=" + ret;
                    Log.Error("clsTeslimat", "TeslimEt", msg);
                    MailRecorder.Write("DELIVERY ERROR", "clsTeslimat", msg);
                }
                return ok;
            }
        }

        /// <summary>
        /// Waits for the unit to be idle (5 s at most), sends the command, waits up to timeout
        /// seconds for a result code (>= 1000) and clears the command. Returns the result code, or
        /// 0 on a timeout or when the unit has not answered for more than 8 seconds.
        /// </summary>
        static int DoCommand(service_unit u, ushort komut, int timeout)
        {
            WaitPrgStatus(u, true, 5);
            u.IstenenUrun = komut;
            int ret = WaitPrgStatus(u, false, timeout);
            u.IstenenUrun = 0;
            return ret;
        }

        static int WaitPrgStatus(service_unit u, bool rst, int timeout)
        {
            DateTime end = DateTime.Now.AddSeconds(timeout);
            while (DateTime.Now < end && (DateTime.Now - u.LastResponseTime).TotalSeconds <= 8)
            {
                int prg_ret = u.Prg_Status;
                if (rst && prg_ret == 0) return 0;
                if (!rst && prg_ret >= 1000) return prg_ret;
                Thread.Sleep(10);
            }
            return 0;
        }
    }
}
