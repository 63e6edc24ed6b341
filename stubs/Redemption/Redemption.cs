// Stand-in for the Redemption mail library (a Windows COM library that can't be had here). It holds
// only the members that Form1 calls: a message is kept as its RFC 822 bytes, imported from an Apple
// Mail .emlx file (or a plain RFC 822 file) and written out as RFC 822. Its own message file (Save)
// holds those bytes too; only this stand-in reads it back.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Redemption
{
    public enum rdoSaveAsType
    {
        olMSG,
        olRFC822,
        olRFC822_Redemption
    }

    public class RDOSession
    {
        public RDOMail CreateMessageFromMsgFile(string path, string messageClass, rdoSaveAsType format)
        {
            return new RDOMail(path, new byte[0]);
        }

        public RDOMail GetMessageFromMsgFile(string path, bool readOnly)
        {
            return new RDOMail(path, File.ReadAllBytes(path));
        }
    }

    public class RDOMail
    {
        private readonly string store;
        private byte[] message;

        internal RDOMail(string store, byte[] message)
        {
            this.store = store;
            this.message = message;
        }

        public bool Sent { get; set; }

        // An .emlx file is a first line holding the message's length in bytes, that many bytes of
        // RFC 822 message, then an XML property list that is not part of the message. A file
        // without that first line is taken whole as RFC 822.
        public void Import(string path, int format)
        {
            byte[] data = File.ReadAllBytes(path);
            int lineEnd = Array.IndexOf(data, (byte)'\n');
            string firstLine = lineEnd < 0 ? "" : Encoding.ASCII.GetString(data, 0, lineEnd).Trim();
            int length;
            byte[] imported = data;
            if (int.TryParse(firstLine, NumberStyles.None, CultureInfo.InvariantCulture, out length))
            {
                if (length > data.Length - lineEnd - 1)
                {
                    throw new InvalidDataException("The message length in " + path + " runs past its end.");
                }
                imported = new byte[length];
                Array.Copy(data, lineEnd + 1, imported, 0, length);
            }
            if (imported.Length == 0)
            {
                throw new InvalidDataException(path + " holds no message.");
            }
            this.message = imported;
        }

        public void Save()
        {
            File.WriteAllBytes(this.store, this.message);
        }

        public void SaveAs(string path, rdoSaveAsType format)
        {
            File.WriteAllBytes(path, this.message);
        }
    }
}
