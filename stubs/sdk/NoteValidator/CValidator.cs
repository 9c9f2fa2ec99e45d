// Stand-in for the note validator maker's SDK class (CValidator, NV9USB over SSP) and its poll
// result. Notes go in as lines appended to notes.txt in the program's folder (one note value a
// line, e.g. 10). While enabled, DoPoll reports each new note as read (0xEF) and on the next poll,
// unless Reject was called, as credited (0xEE); noteVal is in hundredths. Knows protocol version 8.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace TostOtomatv1.NV9USB
{
    public class clsNV9USBResponse
    {
        public byte command;
        public int noteVal;
    }

    public class CValidator
    {
        const byte MaxProtocolVersion = 8;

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
            internal CValidator validator;
            public void CloseComPort() { validator.open = false; validator.enabled = false; }
        }

        public CCommand CommandStructure = new CCommand();
        public CComms SSPComms;
        public char UnitType;

        bool open, enabled, rejected;
        int seen, escrow;

        public CValidator()
        {
            SSPComms = new CComms { validator = this };
        }

        static string[] NoteLines()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notes.txt");
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        public bool OpenComPort() { open = true; return true; }
        public bool NegotiateKeys() { return open; }
        public void SetProtocolVersion(byte version) { CommandStructure.ResponseData[0] = (byte)(version > MaxProtocolVersion ? 0xF8 : 0xF0); }
        public void SetupRequest() { UnitType = (char)0x00; }
        public void SetInhibits() { }
        public void EnableValidator() { seen = NoteLines().Length; enabled = true; }
        public void DisableValidator() { enabled = false; }
        public void Reject() { rejected = true; }

        public bool DoPoll(ref List<clsNV9USBResponse> responses)
        {
            if (!open)
                return false;
            if (escrow != 0)
            {
                if (!rejected)
                    responses.Add(new clsNV9USBResponse { command = 0xEE, noteVal = escrow });
                escrow = 0;
                return true;
            }
            string[] lines;
            try { lines = NoteLines(); } catch (IOException) { return true; }
            decimal value;
            if (enabled && seen < lines.Length && decimal.TryParse(lines[seen++].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
            {
                escrow = (int)(value * 100);
                rejected = false;
                responses.Add(new clsNV9USBResponse { command = 0xEF, noteVal = escrow });
            }
            return true;
        }
    }
}
