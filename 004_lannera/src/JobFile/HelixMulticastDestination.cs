using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace JobFile
{
    /// <summary>
    /// Settings for a multicast push destination: group address, port, TTL and forward error
    /// correction; it has no transport or resend options.
    /// </summary>
    public class HelixMulticastDestination : Destination
    {
        public string MulticastAddress = "";
        public int MulticastPort = 30001;
        public string Password = "";
        public bool SavePassword = true;
        public int MulticastTTL = 16;
        public int FecPercent = 0;
        public int FecOffset = 1;
        public int ReconnectInterval = 30;

        /// <summary>
        /// A hand-written field copy; a new field must be added here or clones lose it.
        /// </summary>
        public override Destination Clone()
        {
            HelixMulticastDestination res = new HelixMulticastDestination();
            res.Name = Name;
            res.UniqueID = UniqueID;
            res.Streamname = Streamname;
            res.MulticastAddress = MulticastAddress;
            res.MulticastPort = MulticastPort;
            res.Password = Password;
            res.SavePassword = SavePassword;
            res.MulticastTTL = MulticastTTL;
            res.FecPercent = FecPercent;
            res.FecOffset = FecOffset;
            res.ReconnectInterval = ReconnectInterval;
            return res;
        }

        public override string GetPassword()
        {
            return Password;
        }

        public override bool GetSavePassword()
        {
            return SavePassword;
        }

        /// <summary>
        /// Returns false when the base class rejects the node; each missing attribute falls back to
        /// the matching field initializer, for example a TTL of 16.
        /// </summary>
        public override bool DeserializeFromTree(XmlNode node)
        {
            if (!base.DeserializeFromTree(node))
                return false;
            MulticastAddress = node.GetAttributeString("", "MulticastAddress", "");
            MulticastAddress = ToAddress(MulticastAddress);
            MulticastPort = node.GetAttributeInt("", "MulticastPort", 30001);
            Password = node.GetAttributeString("", "Password", "");
            SavePassword = node.GetAttributeBool("", "SavePassword", true);
            MulticastTTL = node.GetAttributeInt("", "MulticastTTL", 16);
            FecPercent = node.GetAttributeInt("", "FECPercent", 0);
            FecOffset = node.GetAttributeInt("", "FECOffset", 1);
            ReconnectInterval = node.GetAttributeInt("", "ReconnectInterval", 30); 
            return true;
        }

        public override XmlNode SerializeToTree(Output.OutputTypeEnum outputType, XmlNode destinationsNode, bool forceSave, Top.SerializeFormat format)
        {
            XmlNode destinationNode = base.SerializeToTree(outputType, destinationsNode, forceSave, format);
            // The xsi:type value "HelixMulticastPushServer" is what loading relies on to recognise
            // this kind.
            destinationNode.SetAttributeString("", "xsi:type", "HelixMulticastPushServer");
            destinationNode.SetAttributeString("", "MulticastAddress", ToAddress(MulticastAddress));
            destinationNode.SetAttributeInt("", "MulticastPort", MulticastPort);
            // The password is left out unless it is saved, except in the SDK format.
            if (SavePassword || format == Top.SerializeFormat.SDK)
                destinationNode.SetAttributeString("", "Password", Password);
            destinationNode.SetAttributeBool("", "SavePassword", SavePassword);
            destinationNode.SetAttributeInt("", "MulticastTTL", MulticastTTL);
            destinationNode.SetAttributeInt("", "FECPercent", FecPercent);
            destinationNode.SetAttributeInt("", "FECOffset", FecOffset);
            destinationNode.SetAttributeInt("", "ReconnectInterval", ReconnectInterval);
            return destinationNode;
        }

        /// <summary>
        /// Each unicast source address becomes the multicast address. Port and TTL are never
        /// imported, so they keep their current values.
        /// </summary>
        public override void ImportValuesFrom(Destination destination)
        {
            base.ImportValuesFrom(destination);
            HelixPushDestination d1 = destination as HelixPushDestination;
            HelixAdvancedPushDestination d2 = destination as HelixAdvancedPushDestination;
            HelixMulticastDestination d3 = destination as HelixMulticastDestination;
            HelixPullDestination d4 = destination as HelixPullDestination;
            HelixRTPPushDestination d5 = destination as HelixRTPPushDestination;
            HelixRTPMulticastDestination d6 = destination as HelixRTPMulticastDestination;
            if (d1 != null)
            {
                MulticastAddress = d1.Address;
                Password = d1.Password;
                SavePassword = d1.SavePassword;
                ReconnectInterval = d1.ReconnectInterval;
                FecPercent = d1.FecPercent;
                FecOffset = d1.FecOffset;
            }
            else if (d2 != null)
            {
                // The advanced push source's reconnect interval is not carried over here, though
                // the other importers take it.
                MulticastAddress = d2.Address;
                Password = d2.Password;
                SavePassword = d2.SavePassword;
                FecPercent = d2.FecPercent;
                FecOffset = d2.FecOffset;
            }
            else if (d3 != null)
            {
            }
            else if (d4 != null)
            {
                MulticastAddress = d4.EncoderAddress;
                Password = d4.Password;
                SavePassword = d4.SavePassword;
                ReconnectInterval = d4.KeepAliveTimeout;
            }
            else if (d5 != null)
            {
                MulticastAddress = d5.Address;
                ReconnectInterval = d5.ReconnectInterval;
            }
            else if (d6 != null)
            {
                MulticastAddress = d6.MulticastAddress;
                ReconnectInterval = d6.ReconnectInterval;
            }
            else
                Debug.Assert(false);
        }
    }
}
