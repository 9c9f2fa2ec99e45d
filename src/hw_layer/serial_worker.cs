using System;
using System.Collections.Generic;
using System.Linq;
using TostOtomatv1.Loging;

namespace TostOtomatv1.hw_layer
{
    /// <summary>
    /// Talks to the serving units on one serial line.
    /// </summary>
    public class serial_worker
    {
        public List<service_unit> service_units = new List<service_unit>();

        public void Start()
        {
            LoadUnitsFromDB();
        }

        public void Stop()
        {
        }

        public bool IsWorking()
        {
            return false;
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
