using Newtonsoft.Json;

namespace TostOtomatv1.rofoods
{
    /// <summary>
    /// Payment parameters exchanged with the service as JSON in Object1. The property names form
    /// the wire format and must not be renamed.
    /// </summary>
    public class RofoodsApiParams
    {
        /// <summary>
        /// Prilaza id'si
        /// </summary>
        public string Prilaza { get; set; }

        /// <summary>
        /// Ödeme Tutarı (TL)
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// Ödeme sırasında dinamik QR'ı okutma yapılmış ise geri dönüş
        /// </summary>
        public string TransationID { get; set; }

        /// <summary>
        /// Ödeme için gerekli QR içeriği.
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// Status
        ///  0 : Provizyon bekleniyor.
        ///  1 : Provizyon alındı.
        /// </summary> 
        public int Status { get; set; }

        /// <summary>
        /// rFFoods Status
        ///  0 : Provizyon alındı.
        ///  1 : Provizyon bekleniyor.
        ///  2 : Ödeme iptal edildi.
        ///  3 : Sunucu hatası. (0-1-2 dışındaki cevaplar da bu kod ile gönderilecektir.)
        ///  4 : Token Geçersiz.
        /// </summary>
        public int rFStatus { get; set; }
    }
}
