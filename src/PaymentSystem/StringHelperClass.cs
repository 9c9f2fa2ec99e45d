/*
 * Converts a string to bytes in whatever encoding the caller passes.
 */
using System.Text;

namespace TostOtomatv1.PaymentSystem
{
    public static class StringHelperClass
    {
        public static byte[] GetBytes(string value, Encoding encoding)
        {
            return encoding.GetBytes(value);
        }
    }
}
