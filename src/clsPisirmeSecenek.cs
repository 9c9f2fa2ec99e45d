using System.Drawing;

namespace TostOtomatv1
{
    /// <summary>
    /// A cooking option: its number (Options.SiraNo) and its picture.
    /// </summary>
    public class clsPisirmeSecenek
    {
        public int No;
        public Image Picture;
    }
}
