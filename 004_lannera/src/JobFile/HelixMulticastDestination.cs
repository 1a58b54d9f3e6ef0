/*
 * Holds the settings of one multicast destination (group address and port, password, TTL, FEC
 * values, reconnect interval) and converts them to and from an XML job tree and from other
 * destination kinds. Both tree methods call the Destination base first. Loading stops with false
 * if the base fails, and every attribute read falls back to the same default as the field
 * initializer. The address passes through ToAddress both when it is read and when it is written.
 * ImportValuesFrom copies only the fields that have a counterpart in the source kind and leaves
 * the rest unchanged.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace JobFile
{
    public class HelixMulticastDestination : Destination
    {
        public string MulticastAddress = "";
        public int MulticastPort = 30001;
        public string Password = "";
        public bool SavePassword = true;
        /// <summary>
        /// Only Clone and the tree methods set this. No import branch touches it, so switching from
        /// another kind keeps the current TTL, which is 16 on a new object.
        /// </summary>
        public int MulticastTTL = 16;
        public int FecPercent = 0;
        public int FecOffset = 1;
        public int ReconnectInterval = 30;

        /// <summary>
        /// The copy keeps the same UniqueID as the source, so both objects carry one identity.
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

        public override bool DeserializeFromTree(XmlNode node)
        {
            // If the base fails, this returns false before any attribute of this class is read,
            // and the fields keep their previous values.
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
            destinationNode.SetAttributeString("", "xsi:type", "HelixMulticastPushServer");
            destinationNode.SetAttributeString("", "MulticastAddress", ToAddress(MulticastAddress));
            destinationNode.SetAttributeInt("", "MulticastPort", MulticastPort);
            // The password is written only when SavePassword is set or the format is SDK.
            // SavePassword is always written, and a load without the attribute gives Password "".
            if (SavePassword || format == Top.SerializeFormat.SDK)
                destinationNode.SetAttributeString("", "Password", Password);
            destinationNode.SetAttributeBool("", "SavePassword", SavePassword);
            destinationNode.SetAttributeInt("", "MulticastTTL", MulticastTTL);
            destinationNode.SetAttributeInt("", "FECPercent", FecPercent);
            destinationNode.SetAttributeInt("", "FECOffset", FecOffset);
            destinationNode.SetAttributeInt("", "ReconnectInterval", ReconnectInterval);
            return destinationNode;
        }

        public override void ImportValuesFrom(Destination destination)
        {
            base.ImportValuesFrom(destination);
            // These classes all derive directly from Destination, so at most one cast succeeds.
            // The multicast branch is empty, so a same-kind source changes only base state. An
            // unmatched source trips Debug.Assert only in debug builds.
            HelixPushDestination pushSource = destination as HelixPushDestination;
            HelixAdvancedPushDestination advancedPushSource = destination as HelixAdvancedPushDestination;
            HelixMulticastDestination multicastSource = destination as HelixMulticastDestination;
            HelixPullDestination pullSource = destination as HelixPullDestination;
            HelixRTPPushDestination rtpPushSource = destination as HelixRTPPushDestination;
            HelixRTPMulticastDestination rtpMulticastSource = destination as HelixRTPMulticastDestination;
            // MulticastPort is not set from any source kind, so it keeps its current value (30001
            // on a new object) after every import.
            if (pushSource != null)
            {
                MulticastAddress = pushSource.Address;
                Password = pushSource.Password;
                SavePassword = pushSource.SavePassword;
                ReconnectInterval = pushSource.ReconnectInterval;
                FecPercent = pushSource.FecPercent;
                FecOffset = pushSource.FecOffset;
            }
            else if (advancedPushSource != null)
            {
                // From an advanced push source, the address, password and FEC settings carry over,
                // while ReconnectInterval keeps its current value.
                MulticastAddress = advancedPushSource.Address;
                Password = advancedPushSource.Password;
                SavePassword = advancedPushSource.SavePassword;
                FecPercent = advancedPushSource.FecPercent;
                FecOffset = advancedPushSource.FecOffset;
            }
            else if (multicastSource != null)
            {
            }
            else if (pullSource != null)
            {
                // The pull KeepAliveTimeout becomes ReconnectInterval; for example, 60 gives 60.
                MulticastAddress = pullSource.EncoderAddress;
                Password = pullSource.Password;
                SavePassword = pullSource.SavePassword;
                ReconnectInterval = pullSource.KeepAliveTimeout;
            }
            else if (rtpPushSource != null)
            {
                // RTP sources carry no password or FEC values, so Password, SavePassword and the
                // FEC fields stay unchanged.
                MulticastAddress = rtpPushSource.Address;
                ReconnectInterval = rtpPushSource.ReconnectInterval;
            }
            else if (rtpMulticastSource != null)
            {
                MulticastAddress = rtpMulticastSource.MulticastAddress;
                ReconnectInterval = rtpMulticastSource.ReconnectInterval;
            }
            else
                Debug.Assert(false);
        }
    }
}
