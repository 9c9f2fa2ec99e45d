// Stand-in for the note validator maker's SDK class (CValidator) and its poll result.
using System.Collections.Generic;

namespace TostOtomatv1.NV9USB
{
    public class clsNV9USBResponse
    {
        public byte command;
        public int noteVal;
    }

    public class CValidator
    {
        public class CCommand
        {
            public string ComPort;
            public byte SSPAddress;
            public int Timeout;
            public bool EncryptionStatus;
            public byte[] ResponseData = new byte[255];
        }

        public class CComms
        {
            public void CloseComPort() { }
        }

        public CCommand CommandStructure = new CCommand();
        public CComms SSPComms = new CComms();
        public char UnitType;

        public bool OpenComPort() { return false; }
        public bool NegotiateKeys() { return false; }
        public void SetProtocolVersion(byte version) { }
        public void SetupRequest() { }
        public void SetInhibits() { }
        public void EnableValidator() { }
        public void DisableValidator() { }
        public void Reject() { }
        public bool DoPoll(ref List<clsNV9USBResponse> responses) { return false; }
    }
}
