/*
 * Holds the encoder address, listen port, password and keep-alive timeout of a pull destination,
 * and converts them to and from an XML job tree and from other destination kinds. The tree methods
 * delegate to the Destination base first and then handle one attribute per field, with read
 * defaults equal to the initializers. ImportValuesFrom maps the reconnect interval of every other
 * kind onto KeepAliveTimeout and never changes EncoderListenPort.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace JobFile
{
    public class HelixPullDestination : Destination
    {
        /// <summary>
        /// This starts as "0", the same value the loader uses when the attribute is absent.
        /// SerializeToTree leaves the attribute out only when this is "".
        /// </summary>
        public string EncoderAddress = "0";
        public int EncoderListenPort = 3031;
        public string Password = "";
        public bool SavePassword = true;
        public int KeepAliveTimeout = 30;

        /// <summary>
        /// The copy keeps the same UniqueID as the source, so both objects carry one identity.
        /// </summary>
        public override Destination Clone()
        {
            HelixPullDestination res = new HelixPullDestination();
            res.Name = Name;
            res.UniqueID = UniqueID;
            res.Streamname = Streamname;
            res.EncoderAddress = EncoderAddress;
            res.EncoderListenPort = EncoderListenPort;
            res.Password = Password;
            res.SavePassword = SavePassword;
            res.KeepAliveTimeout = KeepAliveTimeout;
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
            // If the base fails, this returns false and this class's fields stay as they were.
            if (!base.DeserializeFromTree(node))
                return false;
            EncoderAddress = node.GetAttributeString("", "EncoderAddress", "0");
            // The ToAddress result is stored even if it is empty; there is no "0" substitution
            // here.
            EncoderAddress = ToAddress(EncoderAddress);
            EncoderListenPort = node.GetAttributeInt("", "EncoderListenPort", 3031);
            Password = node.GetAttributeString("", "Password", "");
            SavePassword = node.GetAttributeBool("", "SavePassword", true);
            KeepAliveTimeout = node.GetAttributeInt("", "KeepAliveTimeout", 30);
            return true;
        }

        public override XmlNode SerializeToTree(Output.OutputTypeEnum outputType, XmlNode destinationsNode, bool forceSave, Top.SerializeFormat format)
        {
            XmlNode destinationNode = base.SerializeToTree(outputType, destinationsNode, forceSave, format);
            destinationNode.SetAttributeString("", "xsi:type", "HelixPullServer");
            // If the address is empty the attribute is omitted. The next load then reads the "0"
            // default and passes it through ToAddress.
            if (EncoderAddress != "")
                destinationNode.SetAttributeString("", "EncoderAddress", ToAddress(EncoderAddress));
            destinationNode.SetAttributeInt("", "EncoderListenPort", EncoderListenPort);
            // The password is written only when SavePassword is set or the format is SDK.
            // SavePassword itself is always written.
            if (SavePassword || format == Top.SerializeFormat.SDK)
                destinationNode.SetAttributeString("", "Password", Password);
            destinationNode.SetAttributeBool("", "SavePassword", SavePassword);
            destinationNode.SetAttributeInt("", "KeepAliveTimeout", KeepAliveTimeout);
            return destinationNode;
        }

        public override void ImportValuesFrom(Destination destination)
        {
            // The base import runs first, so shared Destination state is copied before the mapping
            // below.
            base.ImportValuesFrom(destination);
            HelixPushDestination pushSource = destination as HelixPushDestination;
            HelixAdvancedPushDestination advancedPushSource = destination as HelixAdvancedPushDestination;
            HelixMulticastDestination multicastSource = destination as HelixMulticastDestination;
            HelixPullDestination pullSource = destination as HelixPullDestination;
            HelixRTPPushDestination rtpPushSource = destination as HelixRTPPushDestination;
            HelixRTPMulticastDestination rtpMulticastSource = destination as HelixRTPMulticastDestination;
            // At most one cast can succeed, because each class derives directly from Destination.
            // The pull branch is empty, and an unmatched source asserts only in debug builds. No
            // branch sets EncoderListenPort, so it keeps its value (3031 on a new object).
            if (pushSource != null)
            {
                EncoderAddress = pushSource.Address;
                Password = pushSource.Password;
                SavePassword = pushSource.SavePassword;
                // The push ReconnectInterval becomes KeepAliveTimeout; for example, 30 gives 30.
                KeepAliveTimeout = pushSource.ReconnectInterval;
            }
            else if (advancedPushSource != null)
            {
                EncoderAddress = advancedPushSource.Address;
                Password = advancedPushSource.Password;
                SavePassword = advancedPushSource.SavePassword;
                KeepAliveTimeout = advancedPushSource.ReconnectInterval;
            }
            else if (multicastSource != null)
            {
                EncoderAddress = multicastSource.MulticastAddress;
                Password = multicastSource.Password;
                SavePassword = multicastSource.SavePassword;
                KeepAliveTimeout = multicastSource.ReconnectInterval;
            }
            else if (pullSource != null)
            {
            }
            else if (rtpPushSource != null)
            {
                // RTP sources have no password, so Password and SavePassword keep their current
                // values.
                EncoderAddress = rtpPushSource.Address;
                KeepAliveTimeout = rtpPushSource.ReconnectInterval;
            }
            else if (rtpMulticastSource != null)
            {
                EncoderAddress = rtpMulticastSource.MulticastAddress;
                KeepAliveTimeout = rtpMulticastSource.ReconnectInterval;
            }
            else
                Debug.Assert(false);
        }
    }
}
