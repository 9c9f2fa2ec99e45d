namespace TostOtomatv1
{
    public static class clsTeslimat
    {
        public static bool CheckUnitTemp(int unit_id)
        {
            return true;
        }

        public static void StockCheckDeActivateUnits()
        {
        }
    }
}
