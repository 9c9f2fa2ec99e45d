using System;

namespace TostOtomatv1.hw_layer
{
    /// <summary>
    /// Product type of a unit or product, as the database Type columns hold it.
    /// </summary>
    public enum UrunTipi
    {
        Icecek = 0,
        Tost = 1
    }

    /// <summary>
    /// One serving unit on the serial line: the parameters written to it and the state read back.
    /// </summary>
    public class service_unit
    {
        public byte Address;
        public int ServingUnitID;
        public UrunTipi UnitType;
        public bool Active;

        // Written to the unit
        public ushort UstSicaklik_Set;
        public ushort AltSicaklik_Set;
        public ushort UstMotorTurZamani;
        public ushort IticiHizi;
        public uint IticiPos1_Step;
        public uint IticiPos2_Step;
        public uint IticiPos3_Step;
        public uint IticiPos4_Step;
        public ushort AsansorHizi;
        public uint AsansorPos1_Step;
        public uint AsansorPos2_Step;
        public ushort TostPisirmeSuresi;
        public volatile ushort IstenenUrun;

        // Read from the unit
        public volatile int Prg_Status;
        public int Ust_Sicaklik;
        public int Alt_Sicaklik;
        public string Input_Status = "0000000000000000";
        public DateTime LastResponseTime = DateTime.MinValue;
        public string LastError;
    }
}
