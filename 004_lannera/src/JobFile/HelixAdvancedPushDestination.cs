using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace JobFile
{
    /// <summary>
    /// Settings for an advanced push destination with an explicit port; Username, HTTPPort and
    /// StatisticsUpdateInterval from plain push have no place here.
    /// </summary>
    public class HelixAdvancedPushDestination : Destination
    {
        public string Address = "";
        public int Port = 30001;
        public string Password = "";
        public bool SavePassword = true;
        public TransportEnum Transport = TransportEnum.UDP;
        public string ResendListenAddress = "0";
        public int FecPercent = 0;
        public int FecOffset = 1;
        public int ReconnectInterval = 30;
        public bool AcceptResends = true;

        /// <summary>
        /// Copies each field by hand, so every new field has to be added here as well.
        /// </summary>
        public override Destination Clone()
        {
            HelixAdvancedPushDestination res = new HelixAdvancedPushDestination();
            res.Name = Name;
            res.UniqueID = UniqueID;
            res.Streamname = Streamname;
            res.Address = Address;
            res.Port = Port;
            res.Password = Password;
            res.SavePassword = SavePassword;
            res.Transport = Transport;
            res.ReconnectInterval = ReconnectInterval;
            res.ResendListenAddress = ResendListenAddress;
            res.AcceptResends = AcceptResends;
            res.FecPercent = FecPercent;
            res.FecOffset = FecOffset;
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
        /// the same value as its field initializer.
        /// </summary>
        public override bool DeserializeFromTree(XmlNode node)
        {
            if (!base.DeserializeFromTree(node))
                return false;
            Address = node.GetAttributeString("", "Address", "");
            Address = ToAddress(Address);
            Port = node.GetAttributeInt("", "Port", 30001);
            Password = node.GetAttributeString("", "Password", "");
            SavePassword = node.GetAttributeBool("", "SavePassword", true);
            Transport = TextToTransport(node.GetAttributeString("", "Transport", ""));
            ResendListenAddress = node.GetAttributeString("", "ResendListenAddress", "0");
            // Unlike plain push, the resend listen address is also normalised through ToAddress
            // before the empty check.
            ResendListenAddress = ToAddress(ResendListenAddress);
            // An empty result is forced back to "0", so after loading the field is never empty.
            if (ResendListenAddress == "")
                ResendListenAddress = "0";
            FecPercent = node.GetAttributeInt("", "FECPercent", 0);
            FecOffset = node.GetAttributeInt("", "FECOffset", 1);
            ReconnectInterval = node.GetAttributeInt("", "ReconnectInterval", 30);
            AcceptResends = node.GetAttributeBool("", "AcceptResends", true);

            return true;
        }

        public override XmlNode SerializeToTree(Output.OutputTypeEnum outputType, XmlNode destinationsNode, bool forceSave, Top.SerializeFormat format)
        {
            XmlNode destinationNode = base.SerializeToTree(outputType, destinationsNode, forceSave, format);
            destinationNode.SetAttributeString("", "xsi:type", "HelixAdvancedPushServer");
            // Addresses are normalised again on save, so a value set in code without loading is
            // still written in normalised form.
            destinationNode.SetAttributeString("", "Address", ToAddress(Address));
            destinationNode.SetAttributeInt("", "Port", Port);
            // The password is written only when SavePassword is set, or always in the SDK format.
            if (SavePassword || format == Top.SerializeFormat.SDK)
                destinationNode.SetAttributeString("", "Password", Password);
            destinationNode.SetAttributeBool("", "SavePassword", SavePassword);
            destinationNode.SetAttributeString("", "Transport", TransportToText(Transport));
            if (ResendListenAddress != "")
                destinationNode.SetAttributeString("", "ResendListenAddress", ToAddress(ResendListenAddress)); 
            destinationNode.SetAttributeInt("", "FECPercent", FecPercent);
            destinationNode.SetAttributeInt("", "FECOffset", FecOffset);
            destinationNode.SetAttributeInt("", "ReconnectInterval", ReconnectInterval);
            destinationNode.SetAttributeBool("", "AcceptResends", AcceptResends);
            return destinationNode;
        }

        /// <summary>
        /// Copies the fields that overlap with the source kind and keeps the rest; only multicast
        /// and pull sources supply a port.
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
                Address = d1.Address;
                Password = d1.Password;
                SavePassword = d1.SavePassword;
                Transport = d1.Transport;
                ReconnectInterval = d1.ReconnectInterval;
                AcceptResends = d1.AcceptResends;
                FecPercent = d1.FecPercent;
                FecOffset = d1.FecOffset;
            }
            else if (d2 != null)
            {
            }
            else if (d3 != null)
            {
                Address = d3.MulticastAddress;
                Port = d3.MulticastPort;
                Password = d3.Password;
                SavePassword = d3.SavePassword;
                ReconnectInterval = d3.ReconnectInterval;
                FecPercent = d3.FecPercent;
                FecOffset = d3.FecOffset;
            }
            else if (d4 != null)
            {
                Address = d4.EncoderAddress;
                Port = d4.EncoderListenPort;
                Password = d4.Password;
                SavePassword = d4.SavePassword;
                ReconnectInterval = d4.KeepAliveTimeout;
            }
            else if (d5 != null)
            {
                Address = d5.Address;
                ReconnectInterval = d5.ReconnectInterval;
                AcceptResends = d5.AcceptResends;
            }
            else if (d6 != null)
            {
                Address = d6.MulticastAddress;
                ReconnectInterval = d6.ReconnectInterval;
                AcceptResends = d6.AcceptResends;
            }
            else
                Debug.Assert(false);
        }
    }
}
