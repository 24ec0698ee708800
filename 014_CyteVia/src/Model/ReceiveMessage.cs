/*
 * Inbound message record: adds the sender's phone number to the base message and gives each new
 * instance a fresh GUID string as its id.
 */
using System;

namespace CyteVia.Model
{
    public class ReceiveMessage:Message
    {
        string _telNumber;
        public string TelNumber
        {
            get
            {
                return _telNumber;
            }
            set
            {
                _telNumber = value;
            }
        }
        public ReceiveMessage()
            : base()
        {
            _id = Guid.NewGuid().ToString();
        }
    }
}
