/*
 * Holds the settings of an RTP push destination (address, even port, transport, SDP file name and
 * optional reconnect, resend and statistics settings) and converts them to and from an XML job
 * tree and from other destination kinds. SupportAdvancedSettings decides, in both tree methods,
 * whether the three optional attributes are touched, so it has to be set before loading or saving.
 * No password is kept, and the password accessors return constants. ImportValuesFrom never changes
 * Port or Transport, and the SDP file name comes over only from an RTP multicast source.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace JobFile
{
    public class HelixRTPPushDestination : Destination
    {
        /// <summary>
        /// This is false by default and never set by this class. Until something outside assigns
        /// it, the reconnect, resend and statistics attributes are neither read nor written.
        /// </summary>
        public bool SupportAdvancedSettings = false;

        public string Address = "";
        /// <summary>
        /// The 5004 default is even, so the odd-port check on load leaves it unchanged.
        /// </summary>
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
        /// Always "", because this kind has no password field.
        /// </summary>
        public override string GetPassword()
        {
            return "";
        }

        /// <summary>
        /// Always false, so callers treat the password as not saved.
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
            Address = node.GetAttributeString("", "Address", "");
            Address = ToAddress(Address);
            Port = node.GetAttributeInt("", "Port", 5004);
            // An odd port is raised by one. For example, 30001 becomes 30002 and 5004 stays.
            // int.MaxValue, being odd, wraps to int.MinValue under default unchecked arithmetic.
            // Only loading adjusts the port; values set directly are saved as they stand.
            if ((Port & 1) == 1)
                Port += 1;
            Transport = TextToTransport(node.GetAttributeString("", "Transport", ""));
            // When the flag is false these attributes are skipped even if present, and the fields
            // keep 30, true and 30 on a new object.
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
            destinationNode.SetAttributeString("", "xsi:type", "RTPPushServer");
            destinationNode.SetAttributeString("", "Address", ToAddress(Address));
            destinationNode.SetAttributeInt("", "Port", Port);
            destinationNode.SetAttributeString("", "Transport", TransportToText(Transport));
            // When the flag is false these attributes are left out. Loading the result with the
            // flag set gives the read defaults 30, true and 30.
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
            // Only one of these casts can succeed, because each class derives directly from
            // Destination. The RTP push branch is empty, and an unmatched source asserts only in
            // debug builds.
            HelixPushDestination pushSource = destination as HelixPushDestination;
            HelixAdvancedPushDestination advancedPushSource = destination as HelixAdvancedPushDestination;
            HelixMulticastDestination multicastSource = destination as HelixMulticastDestination;
            HelixPullDestination pullSource = destination as HelixPullDestination;
            HelixRTPPushDestination rtpPushSource = destination as HelixRTPPushDestination;
            HelixRTPMulticastDestination rtpMulticastSource = destination as HelixRTPMulticastDestination;
            if (pushSource != null)
            {
                // Push sources have no stream port or SDP file name, so Port and SDPFilename keep
                // their current values.
                Address = pushSource.Address;
                ReconnectInterval = pushSource.ReconnectInterval;
                StatisticsUpdateInterval = pushSource.StatisticsUpdateInterval;
                AcceptResends = pushSource.AcceptResends;
            }
            else if (advancedPushSource != null)
            {
                Address = advancedPushSource.Address;
                ReconnectInterval = advancedPushSource.ReconnectInterval;
                AcceptResends = advancedPushSource.AcceptResends;
            }
            else if (multicastSource != null)
            {
                Address = multicastSource.MulticastAddress;
                ReconnectInterval = multicastSource.ReconnectInterval;
            }
            else if (pullSource != null)
            {
                // The pull KeepAliveTimeout becomes ReconnectInterval; for example, 45 gives 45.
                Address = pullSource.EncoderAddress;
                ReconnectInterval = pullSource.KeepAliveTimeout;
            }
            else if (rtpPushSource != null)
            {
            }
            else if (rtpMulticastSource != null)
            {
                // The multicast port is not copied, so Port stays as it was, while the SDP file
                // name and the advanced settings carry over.
                Address = rtpMulticastSource.MulticastAddress;
                ReconnectInterval = rtpMulticastSource.ReconnectInterval;
                AcceptResends = rtpMulticastSource.AcceptResends;
                StatisticsUpdateInterval = rtpMulticastSource.StatisticsUpdateInterval;
                SDPFilename = rtpMulticastSource.SDPFilename;
            }
            else
                Debug.Assert(false);
        }
    }
}
