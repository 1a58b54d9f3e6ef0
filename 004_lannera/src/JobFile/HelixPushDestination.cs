/*
 * Holds the settings of one push destination that also carries an HTTP port, a user name and a
 * statistics interval, and converts them to and from an XML job tree and from other destination
 * kinds. Loading calls the Destination base first and stops with false if it fails. Each attribute
 * then falls back to the same value as its field initializer. Saving also starts from the base
 * node and adds one attribute per field, with Password written only when SavePassword is set or
 * the format is SDK. ImportValuesFrom copies only the fields that have a counterpart in the source
 * kind.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace JobFile
{
    public class HelixPushDestination : Destination
    {
        public string Address = "";
        /// <summary>
        /// HTTPPort and Username are set only by loading, cloning or direct assignment. No import
        /// branch touches them, so importing keeps the current values (80 and "" on a new object).
        /// </summary>
        public int HTTPPort = 80;
        public string Username = "";
        public string Password = "";
        public bool SavePassword = true;
        public TransportEnum Transport = TransportEnum.UDP;
        public int ReconnectInterval = 30;
        public int StatisticsUpdateInterval = 30;
        /// <summary>
        /// Load replaces an empty value with "0", so after DeserializeFromTree this is never empty.
        /// </summary>
        public string ResendListenAddress = "0";
        public bool AcceptResends = true;
        public int FecPercent = 0;
        public int FecOffset = 1;

        /// <summary>
        /// The copy keeps the same UniqueID as the source and copies every field declared here.
        /// </summary>
        public override Destination Clone()
        {
            HelixPushDestination res = new HelixPushDestination();
            res.Name = Name;
            res.UniqueID = UniqueID;
            res.Streamname = Streamname;
            res.Address = Address;
            res.HTTPPort = HTTPPort;
            res.Username = Username;
            res.Password = Password;
            res.SavePassword = SavePassword;
            res.Transport = Transport;
            res.ReconnectInterval = ReconnectInterval;
            res.StatisticsUpdateInterval = StatisticsUpdateInterval;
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

        public override bool DeserializeFromTree(XmlNode node)
        {
            // If the base fails, this returns false before this class reads anything.
            if (!base.DeserializeFromTree(node))
                return false;
            Address = node.GetAttributeString("", "Address", "");
            Address = ToAddress(Address);
            HTTPPort = node.GetAttributeInt("", "HTTPPort", 80);
            Username = node.GetAttributeString("", "Username", "");
            Password = node.GetAttributeString("", "Password", "");
            SavePassword = node.GetAttributeBool("", "SavePassword", true);
            // A missing Transport attribute passes "" to TextToTransport. The loaded value is
            // whatever that method returns for empty text, which is not necessarily the UDP
            // initializer.
            Transport = TextToTransport(node.GetAttributeString("", "Transport", ""));
            ReconnectInterval = node.GetAttributeInt("", "ReconnectInterval", 30);
            StatisticsUpdateInterval = node.GetAttributeInt("", "StatisticsUpdateInterval", 30);
            ResendListenAddress = node.GetAttributeString("", "ResendListenAddress", "0");
            // This turns an empty attribute into "0", matching the value used when the attribute
            // is absent.
            if (ResendListenAddress == "")
                ResendListenAddress = "0";
            AcceptResends = node.GetAttributeBool("", "AcceptResends", true);
            FecPercent = node.GetAttributeInt("", "FECPercent", 0);
            FecOffset = node.GetAttributeInt("", "FECOffset", 1);

            return true;
        }

        public override XmlNode SerializeToTree(Output.OutputTypeEnum outputType, XmlNode destinationsNode, bool forceSave, Top.SerializeFormat format)
        {
            XmlNode destinationNode = base.SerializeToTree(outputType, destinationsNode, forceSave, format);
            destinationNode.SetAttributeString("", "xsi:type", "HelixPushServer");
            destinationNode.SetAttributeString("", "Address", Address);
            destinationNode.SetAttributeInt("", "HTTPPort", HTTPPort);
            destinationNode.SetAttributeString("", "Username", Username);
            // The password is written only when SavePassword is set or the format is SDK.
            // SavePassword is always written, so a later load can read Password back as "".
            if (SavePassword || format == Top.SerializeFormat.SDK)
                destinationNode.SetAttributeString("", "Password", Password);
            destinationNode.SetAttributeBool("", "SavePassword", SavePassword);
            destinationNode.SetAttributeString("", "Transport", TransportToText(Transport)); 
            destinationNode.SetAttributeInt("", "ReconnectInterval", ReconnectInterval);
            destinationNode.SetAttributeInt("", "StatisticsUpdateInterval", StatisticsUpdateInterval);
            // The attribute is skipped only when the field was set to "" after loading; the next
            // load then restores "0".
            if (ResendListenAddress != "") 
                destinationNode.SetAttributeString("", "ResendListenAddress", ResendListenAddress);
            destinationNode.SetAttributeBool("", "AcceptResends", AcceptResends);
            destinationNode.SetAttributeInt("", "FECPercent", FecPercent);
            destinationNode.SetAttributeInt("", "FECOffset", FecOffset);
            return destinationNode;
        }

        public override void ImportValuesFrom(Destination destination)
        {
            // The base import runs first, so shared Destination state is taken over before the
            // mapping below.
            base.ImportValuesFrom(destination);
            // Each class cast here derives directly from Destination, so at most one cast
            // succeeds. A source matching none reaches Debug.Assert(false), which stops only debug
            // builds, and these fields are then left unchanged.
            HelixAdvancedPushDestination advancedPushSource = destination as HelixAdvancedPushDestination;
            HelixMulticastDestination multicastSource = destination as HelixMulticastDestination;
            HelixPullDestination pullSource = destination as HelixPullDestination;
            HelixRTPPushDestination rtpPushSource = destination as HelixRTPPushDestination;
            HelixRTPMulticastDestination rtpMulticastSource = destination as HelixRTPMulticastDestination;
            if (advancedPushSource != null)
            {
                // Port from the advanced push source is not copied; HTTPPort keeps its own value.
                Address = advancedPushSource.Address;
                Password = advancedPushSource.Password;
                SavePassword = advancedPushSource.SavePassword;
                Transport = advancedPushSource.Transport;
                ReconnectInterval = advancedPushSource.ReconnectInterval;
                AcceptResends = advancedPushSource.AcceptResends;
                FecPercent = advancedPushSource.FecPercent;
                FecOffset = advancedPushSource.FecOffset;
            }
            else if (multicastSource != null)
            {
                // The multicast port is not copied, and Transport and AcceptResends keep their
                // values.
                Address = multicastSource.MulticastAddress;
                Password = multicastSource.Password;
                SavePassword = multicastSource.SavePassword;
                ReconnectInterval = multicastSource.ReconnectInterval;
                FecPercent = multicastSource.FecPercent;
                FecOffset = multicastSource.FecOffset;
            }
            else if (pullSource != null)
            {
                // The pull KeepAliveTimeout becomes ReconnectInterval; for example, 45 gives 45.
                Address = pullSource.EncoderAddress;
                Password = pullSource.Password;
                SavePassword = pullSource.SavePassword;
                ReconnectInterval = pullSource.KeepAliveTimeout;
            }
            else if (rtpPushSource != null)
            {
                // RTP sources bring the statistics interval but no password or FEC values.
                // Password, SavePassword, Transport and both FEC fields stay as they were.
                Address = rtpPushSource.Address;
                ReconnectInterval = rtpPushSource.ReconnectInterval;
                StatisticsUpdateInterval = rtpPushSource.StatisticsUpdateInterval;
                AcceptResends = rtpPushSource.AcceptResends;
            }
            else if (rtpMulticastSource != null)
            {
                Address = rtpMulticastSource.MulticastAddress;
                ReconnectInterval = rtpMulticastSource.ReconnectInterval;
                StatisticsUpdateInterval = rtpMulticastSource.StatisticsUpdateInterval;
                AcceptResends = rtpMulticastSource.AcceptResends;
            }
            else
                Debug.Assert(false);
        }
    }
}
