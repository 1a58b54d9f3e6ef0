/*
 * Holds the settings of an RTP multicast destination (group address, even port, transport, SDP
 * file name and optional reconnect, resend and statistics settings) and converts them to and from
 * an XML job tree and from other destination kinds. SupportAdvancedSettings gates the three
 * optional settings in both DeserializeFromTree and SerializeToTree. It must be set on the
 * instance before either call for those settings to be read or written; while it is false they
 * keep their current values. The destination has no password, so both password accessors return
 * constants. ImportValuesFrom takes the port and SDP file name only from an RTP push source.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace JobFile
{
    public class HelixRTPMulticastDestination : Destination
    {
        /// <summary>
        /// This is false by default, and nothing in this class sets it. Only an outside assignment
        /// turns on reading and writing of the three advanced attributes.
        /// </summary>
        public bool SupportAdvancedSettings = false;

        public string MulticastAddress = "";
        /// <summary>
        /// The port is kept even on load. The 5004 default is even, so it passes the check in
        /// DeserializeFromTree unchanged.
        /// </summary>
        public int MulticastPort = 5004;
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
            HelixRTPMulticastDestination res = new HelixRTPMulticastDestination();
            res.Name = Name;
            res.UniqueID = UniqueID;
            res.Streamname = Streamname;
            res.MulticastAddress = MulticastAddress;
            res.MulticastPort = MulticastPort;
            res.Transport = Transport;
            res.ReconnectInterval = ReconnectInterval;
            res.AcceptResends = AcceptResends;
            res.StatisticsUpdateInterval = StatisticsUpdateInterval;
            res.SDPFilename = SDPFilename;
            return res;
        }

        /// <summary>
        /// Always "", because this kind stores no password; callers see it as having none.
        /// </summary>
        public override string GetPassword()
        {
            return "";
        }

        /// <summary>
        /// Always false, so any caller deciding by this value treats the password as not saved.
        /// </summary>
        public override bool GetSavePassword()
        {
            return false;
        }

        public override bool DeserializeFromTree(XmlNode node)
        {
            // If the base fails, this returns false before any attribute of this class is read.
            if (!base.DeserializeFromTree(node))
                return false;
            MulticastAddress = node.GetAttributeString("", "MulticastAddress", "");
            MulticastAddress = ToAddress(MulticastAddress);
            MulticastPort = node.GetAttributeInt("", "MulticastPort", 5004);
            // An odd port is moved up by one. For example, 5005 becomes 5006 and 5004 stays. The
            // bit test also catches negative odd values (-3 becomes -2), and int.MaxValue, being
            // odd, wraps to int.MinValue under default unchecked arithmetic. The adjustment
            // happens only here, so a port set directly or by import is saved as it is.
            if ((MulticastPort & 1) == 1)
                MulticastPort += 1;
            Transport = TextToTransport(node.GetAttributeString("", "Transport", ""));
            // When the flag is false, these attributes are ignored even if present, and the fields
            // keep their values (30, true and 30 on a new object).
            if (SupportAdvancedSettings)
            {
                ReconnectInterval = node.GetAttributeInt("", "ReconnectInterval", 30);
                AcceptResends = node.GetAttributeBool("", "AcceptResends", true);
                StatisticsUpdateInterval = node.GetAttributeInt("", "StatisticsUpdateInterval", 30);
            }

            // This is read whatever the flag says; a missing attribute gives "".
            SDPFilename = node.GetAttributeString("", "SDPFilename", "");

            return true;
        }

        /// <summary>
        /// Transport is written here and read back on load.
        /// </summary>
        public override XmlNode SerializeToTree(Output.OutputTypeEnum outputType, XmlNode destinationsNode, bool forceSave, Top.SerializeFormat format)
        {
            XmlNode destinationNode = base.SerializeToTree(outputType, destinationsNode, forceSave, format);
            destinationNode.SetAttributeString("", "xsi:type", "RTPMulticastPushServer");
            destinationNode.SetAttributeString("", "MulticastAddress", ToAddress(MulticastAddress));
            destinationNode.SetAttributeInt("", "MulticastPort", MulticastPort);
            destinationNode.SetAttributeString("", "Transport", TransportToText(Transport));
            // When the flag is false these attributes are omitted. A later load with the flag set
            // then falls back to 30, true and 30.
            if (SupportAdvancedSettings)
            {
                destinationNode.SetAttributeInt("", "ReconnectInterval", ReconnectInterval);
                destinationNode.SetAttributeBool("", "AcceptResends", AcceptResends);
                destinationNode.SetAttributeInt("", "StatisticsUpdateInterval", StatisticsUpdateInterval);
            }
            destinationNode.SetAttributeString("", "SDPFilename", SDPFilename);

            return destinationNode;
        }

        public override void ImportValuesFrom(Destination destination)
        {
            // The base import runs first, so shared Destination state is copied before the mapping
            // below.
            base.ImportValuesFrom(destination);
            // At most one cast succeeds, because every class here derives directly from
            // Destination. The RTP multicast branch is empty, and an unmatched source asserts only
            // in debug builds. No branch sets Transport, so it keeps its current value.
            HelixPushDestination pushSource = destination as HelixPushDestination;
            HelixAdvancedPushDestination advancedPushSource = destination as HelixAdvancedPushDestination;
            HelixMulticastDestination multicastSource = destination as HelixMulticastDestination;
            HelixPullDestination pullSource = destination as HelixPullDestination;
            HelixRTPPushDestination rtpPushSource = destination as HelixRTPPushDestination;
            HelixRTPMulticastDestination rtpMulticastSource = destination as HelixRTPMulticastDestination;
            if (pushSource != null)
            {
                // The push source has HTTPPort rather than a stream port, so MulticastPort keeps
                // its current value.
                MulticastAddress = pushSource.Address;
                ReconnectInterval = pushSource.ReconnectInterval;
                StatisticsUpdateInterval = pushSource.StatisticsUpdateInterval;
                AcceptResends = pushSource.AcceptResends;
            }
            else if (advancedPushSource != null)
            {
                MulticastAddress = advancedPushSource.Address;
                ReconnectInterval = advancedPushSource.ReconnectInterval;
                AcceptResends = advancedPushSource.AcceptResends;
            }
            else if (multicastSource != null)
            {
                MulticastAddress = multicastSource.MulticastAddress;
                ReconnectInterval = multicastSource.ReconnectInterval;
            }
            else if (pullSource != null)
            {
                MulticastAddress = pullSource.EncoderAddress;
                ReconnectInterval = pullSource.KeepAliveTimeout;
            }
            else if (rtpPushSource != null)
            {
                MulticastAddress = rtpPushSource.Address;
                // The RTP push port is copied without the even adjustment. For example, 5005 stays
                // 5005 until a save and reload turns it into 5006.
                MulticastPort = rtpPushSource.Port;
                ReconnectInterval = rtpPushSource.ReconnectInterval;
                AcceptResends = rtpPushSource.AcceptResends;
                StatisticsUpdateInterval = rtpPushSource.StatisticsUpdateInterval;
                SDPFilename = rtpPushSource.SDPFilename;
            }
            else if (rtpMulticastSource != null)
            {
            }
            else
                Debug.Assert(false);
        }
    }
}
