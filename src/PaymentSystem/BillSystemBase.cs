/*
 * Base for bill acceptors: Open and Close do nothing and report success unless a subclass
 * overrides them.
 */
using System.Windows;

namespace TostOtomatv1.PaymentSystem
{
    public class BillSystemBase : PaymentSystem
    {
        public BillSystemBase(PaymentViewModel model) : base(model)
        {
        }

        public virtual bool Open()
        {
            return true;
        }

        public virtual bool Close()
        {
            return true;
        }
    }
}
