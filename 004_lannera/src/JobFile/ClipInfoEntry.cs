/*
 * Holds one clip information item as three public strings: a name, a value type name and the
 * value.
 */
using System;
using System.Windows.Forms;

using HelixProducerLib;

namespace JobFile
{
    public class ClipInfoEntry
    {
        public string Name;
        public string ValueType;
        public string Value;

        public ClipInfoEntry(string name, string type, string value)
        {
            this.Name = name;
            this.ValueType = type;
            this.Value = value;
        }
    }
}
