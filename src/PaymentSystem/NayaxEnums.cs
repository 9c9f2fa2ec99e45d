namespace TostOtomatv1.PaymentSystem
{
    /// <summary>
    /// Function codes of the card reader's packets (the values NayaxMessage uses).
    /// </summary>
    public enum NayaxFN
    {
        FUNCTION_RESPONSE = 0,
        RESET = 1,
        CONFIGURATION = 6,
        VAS_EVENT_STATE = 10,
        MDB_TRANSACTION = 128
    }

    /// <summary>
    /// MDB commands carried in an MDB_TRANSACTION packet.
    /// </summary>
    public enum NayaxMDB
    {
        BEGIN_SESSION = 3,
        SESSION_CANCEL_REQUEST = 4,
        VEND_APPROVED = 5,
        VEND_DENIED = 6,
        END_SESSION = 7
    }
}
