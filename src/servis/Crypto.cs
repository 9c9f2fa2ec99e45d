namespace TostOtomatv1.servis
{
    public static class Crypto
    {
        public static string Encrypt(string value, string fieldName)
        {
            return value;
        }

        public static string Decrypt(string value, string fieldName)
        {
            return value;
        }
    }
}
