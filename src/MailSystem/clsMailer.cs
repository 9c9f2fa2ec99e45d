namespace TostOtomatv1
{
    public static class clsMailer
    {
        public static void SendReportMail()
        {
        }
    }
}
