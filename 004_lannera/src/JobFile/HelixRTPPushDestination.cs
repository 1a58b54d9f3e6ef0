using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace JobFile
{
    /// <summary>
    /// Settings for an RTP push destination. It has no password, and the reconnect, resend and
    /// statistics values are read and written only when SupportAdvancedSettings is true.
    /// </summary>
    public class HelixRTPPushDestination : Destination
    {
        /// <summary>
        /// This flag keeps its default after Clone and load, because neither of them copies it.
        /// </summary>
        public bool SupportAdvancedSettings = false;

        public string Address = "";
        public int Port = 5004;
        public TransportEnum Transport = TransportEnum.UDP;
        public int ReconnectInterval = 30;
        public bool AcceptResends = true;
        public int StatisticsUpdateInterval = 30;
       
        public string SDPFilename = "";

        /// <summary>
        /// SupportAdvancedSettings is not copied, so a clone takes its default.
        /// </summary>
        public override Destination Clone()
        {
            HelixRTPPushDestination res = new HelixRTPPushDestination();
            res.Name = Name;
            res.UniqueID = UniqueID;
            res.Streamname = Streamname;
            res.Address = Address;
            res.Port = Port;
            res.Transport = Transport;
            res.ReconnectInterval = ReconnectInterval;
            res.AcceptResends = AcceptResends;
            res.StatisticsUpdateInterval = StatisticsUpdateInterval;
            res.SDPFilename = SDPFilename;
            return res;
        }

        /// <summary>
        /// RTP has no login, so an empty password and false are reported.
        /// </summary>
        public override string GetPassword()
        {
            return "";
        }

        public override bool GetSavePassword()
        {
            return false;
        }

        public override bool DeserializeFromTree(XmlNode node)
        {
            if (!base.DeserializeFromTree(node))
                return false;
            Address = node.GetAttributeString("", "Address", "");
            Address = ToAddress(Address);
            Port = node.GetAttributeInt("", "Port", 5004);
            // Odd ports are bumped to the next even number, for example 5005 becomes 5006; an even
            // port such as 5004 is kept.
            if ((Port & 1) == 1)
                Port += 1;
            Transport = TextToTransport(node.GetAttributeString("", "Transport", ""));
            // Without advanced settings, these fields keep their current values rather than
            // reading them from the file.
            if (SupportAdvancedSettings)
            {
                ReconnectInterval = node.GetAttributeInt("", "ReconnectInterval", 30);
                AcceptResends = node.GetAttributeBool("", "AcceptResends", true);
                StatisticsUpdateInterval = node.GetAttributeInt("", "StatisticsUpdateInterval", 30);
            }

            SDPFilename = node.GetAttributeString("", "SDPFilename", "");

            return true;
        }

        /// <summary>
        /// Transport is written here and read back on load.
        /// </summary>
        public override XmlNode SerializeToTree(Output.OutputTypeEnum outputType, XmlNode destinationsNode, bool forceSave, Top.SerializeFormat format)
        {
            XmlNode destinationNode = base.SerializeToTree(outputType, destinationsNode, forceSave, format);
            destinationNode.SetAttributeString("", "xsi:type", "RTPPushServer");
            destinationNode.SetAttributeString("", "Address", ToAddress(Address));
            destinationNode.SetAttributeInt("", "Port", Port);
            destinationNode.SetAttributeString("", "Transport", TransportToText(Transport));
            if (SupportAdvancedSettings)
            {
                destinationNode.SetAttributeInt("", "ReconnectInterval", ReconnectInterval);
                destinationNode.SetAttributeBool("", "AcceptResends", AcceptResends);
                destinationNode.SetAttributeInt("", "StatisticsUpdateInterval", StatisticsUpdateInterval);
            }
            destinationNode.SetAttributeString("", "SDPFilename", SDPFilename);

            return destinationNode;
        }

        /// <summary>
        /// Copies the address and the timing fields that overlap. Only an RTP multicast source also
        /// brings its SDP file name.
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
                ReconnectInterval = d1.ReconnectInterval;
                StatisticsUpdateInterval = d1.StatisticsUpdateInterval;
                AcceptResends = d1.AcceptResends;
            }
            else if (d2 != null)
            {
                Address = d2.Address;
                ReconnectInterval = d2.ReconnectInterval;
                AcceptResends = d2.AcceptResends;
            }
            else if (d3 != null)
            {
                Address = d3.MulticastAddress;
                ReconnectInterval = d3.ReconnectInterval;
            }
            else if (d4 != null)
            {
                Address = d4.EncoderAddress;
                ReconnectInterval = d4.KeepAliveTimeout;
            }
            else if (d5 != null)
            {
            }
            else if (d6 != null)
            {
                Address = d6.MulticastAddress;
                ReconnectInterval = d6.ReconnectInterval;
                AcceptResends = d6.AcceptResends;
                StatisticsUpdateInterval = d6.StatisticsUpdateInterval;
                SDPFilename = d6.SDPFilename;
            }
            else
                Debug.Assert(false);
        }
    }
}
