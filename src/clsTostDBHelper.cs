namespace TostOtomatv1
{
    public static class clsTostDBHelper
    {
        public static int GetToplamSure()
        {
            return 0;
        }
    }
}
