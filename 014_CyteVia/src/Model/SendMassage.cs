/*
 * Extends Message with recipient numbers and a sent flag; each new instance gets a fresh GUID
 * string as its Id, while the number list stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace CyteVia.Model
{
    class SendMassage : Message
    {
        private List<string> _telNumbers;
        public List<string> TelNumber
        {
            get { return _telNumbers; }
            set { _telNumbers = value; }
        }

        private bool _isSended;

        public bool IsSended
        {
            get { return _isSended; }
            set { _isSended = value; }
        }

        public SendMassage()
        {
            _id = Guid.NewGuid().ToString();
        }
    }
}
