using System.Linq;
using TostOtomatv1.hw_layer;

namespace TostOtomatv1
{
    public static class clsTostDBHelper
    {
        /// <summary>
        /// The order's estimated seconds: the cooking time of each toast job's chosen option, added up.
        /// </summary>
        public static int GetToplamSure()
        {
            using (var context = new tostdbEntities())
            {
                int tost = (int)UrunTipi.Tost;
                return (from j in context.JobList
                        join p in context.Products on j.ProductID equals p.Id
                        join o in context.Options on j.PisirmeSekli equals o.SiraNo
                        where p.Type == tost
                        select (int?)o.PisirmeSuresi).Sum() ?? 0;
            }
        }
    }
}
