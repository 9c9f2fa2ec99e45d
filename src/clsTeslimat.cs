using System.Linq;
using TostOtomatv1.hw_layer;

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
    }
}
