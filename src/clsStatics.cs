using System;
using System.Linq;
using TostOtomatv1.hw_layer;

namespace TostOtomatv1
{
    public static class clsStatics
    {
        public static serial_worker serial_Worker = new serial_worker();

        private static Settings settings;

        /// <summary>
        /// The database settings row, read once and kept; pass false to read it again.
        /// </summary>
        public static Settings GetSettings(bool cached = true)
        {
            if (settings == null || !cached)
            {
                using (var context = new tostdbEntities())
                {
                    settings = context.Settings.First();
                }
            }
            return settings;
        }

        public static bool IsInTestMode()
        {
            return GetSettings().TestMode;
        }

        /// <summary>
        /// True between WorkStart and WorkEnd ("HH:mm"); equal times mean always open, and an end
        /// before the start runs past midnight.
        /// </summary>
        public static bool CheckWorkingTime()
        {
            Settings s = GetSettings();
            TimeSpan start = TimeSpan.Parse(s.WorkStart);
            TimeSpan end = TimeSpan.Parse(s.WorkEnd);
            TimeSpan now = DateTime.Now.TimeOfDay;
            if (start == end) return true;
            if (start < end) return now >= start && now < end;
            return now >= start || now < end;
        }

        /// <summary>
        /// Copies each ServingUnit row's parameters into its service_unit.
        /// </summary>
        public static void UpdateServingUnitsParamtersFromDB()
        {
            serial_Worker.LoadUnitsFromDB();
        }

        public static void ClearAllUnits_IstenenUrun()
        {
            foreach (service_unit u in serial_Worker.service_units)
            {
                u.IstenenUrun = 0;
            }
        }
    }
}
