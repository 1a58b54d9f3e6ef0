/*
 * Holds the settings of one advanced push destination (address, port, password, transport, resend
 * and FEC values, reconnect interval) and moves them between the object, an XML job tree and the
 * other destination kinds. DeserializeFromTree and SerializeToTree both call the Destination base
 * first. They then read or write one attribute per field, and each read falls back to the same
 * value as the field initializer, so a missing attribute loads as it would on a new object. Clone
 * copies the base Name, UniqueID and Streamname plus every field declared here. ImportValuesFrom
 * maps fields from a sibling kind and leaves anything without a counterpart at its current value.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace JobFile
{
    public class HelixAdvancedPushDestination : Destination
    {
        public string Address = "";
        public int Port = 30001;
        public string Password = "";
        public bool SavePassword = true;
        public TransportEnum Transport = TransportEnum.UDP;
        /// <summary>
        /// DeserializeFromTree keeps this non-empty by replacing an empty result with "0". As a
        /// result, SerializeToTree writes the attribute after every load.
        /// </summary>
        public string ResendListenAddress = "0";
        public int FecPercent = 0;
        public int FecOffset = 1;
        public int ReconnectInterval = 30;
        public bool AcceptResends = true;

        /// <summary>
        /// The copy keeps the same UniqueID as the source, so both objects carry one identity.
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
        /// If the base fails, this returns false before reading any attribute, and this object's
        /// own fields keep their previous values.
        /// </summary>
        public override bool DeserializeFromTree(XmlNode node)
        {
            if (!base.DeserializeFromTree(node))
                return false;
            Address = node.GetAttributeString("", "Address", "");
            // A missing attribute gives "" here, and that empty string is passed through ToAddress
            // as it is.
            Address = ToAddress(Address);
            Port = node.GetAttributeInt("", "Port", 30001);
            Password = node.GetAttributeString("", "Password", "");
            SavePassword = node.GetAttributeBool("", "SavePassword", true);
            Transport = TextToTransport(node.GetAttributeString("", "Transport", ""));
            ResendListenAddress = node.GetAttributeString("", "ResendListenAddress", "0");
            // The empty check runs on the ToAddress result, so any empty value that reaches this
            // point ends up as "0", whether it came from the attribute or from ToAddress.
            ResendListenAddress = ToAddress(ResendListenAddress);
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
            destinationNode.SetAttributeString("", "Address", ToAddress(Address));
            destinationNode.SetAttributeInt("", "Port", Port);
            // The password is written only when the user chose to keep it, or in every case for
            // the SDK format. SavePassword itself is written in every case, so a later load reads
            // Password as "" when it was left out.
            if (SavePassword || format == Top.SerializeFormat.SDK)
                destinationNode.SetAttributeString("", "Password", Password);
            destinationNode.SetAttributeBool("", "SavePassword", SavePassword);
            destinationNode.SetAttributeString("", "Transport", TransportToText(Transport));
            // The attribute is skipped only when ResendListenAddress was set to "" after loading;
            // the next load then falls back to "0".
            if (ResendListenAddress != "")
                destinationNode.SetAttributeString("", "ResendListenAddress", ToAddress(ResendListenAddress)); 
            destinationNode.SetAttributeInt("", "FECPercent", FecPercent);
            destinationNode.SetAttributeInt("", "FECOffset", FecOffset);
            destinationNode.SetAttributeInt("", "ReconnectInterval", ReconnectInterval);
            destinationNode.SetAttributeBool("", "AcceptResends", AcceptResends);
            return destinationNode;
        }

        public override void ImportValuesFrom(Destination destination)
        {
            // The base import runs first, so shared Destination state is taken over before the
            // kind-specific mapping below.
            base.ImportValuesFrom(destination);
            // Each class cast here derives directly from Destination, so at most one cast succeeds
            // and the order of the branches does not decide which one runs. A source that matches
            // none reaches Debug.Assert(false), which stops only debug builds; otherwise nothing
            // beyond the base import changes.
            HelixPushDestination pushSource = destination as HelixPushDestination;
            HelixAdvancedPushDestination advancedPushSource = destination as HelixAdvancedPushDestination;
            HelixMulticastDestination multicastSource = destination as HelixMulticastDestination;
            HelixPullDestination pullSource = destination as HelixPullDestination;
            HelixRTPPushDestination rtpPushSource = destination as HelixRTPPushDestination;
            HelixRTPMulticastDestination rtpMulticastSource = destination as HelixRTPMulticastDestination;
            // The advanced-push branch is empty, so importing from the same kind changes only what
            // the base import sets.
            if (pushSource != null)
            {
                // Port is not taken from a push source, which has HTTPPort instead, so Port keeps
                // its current value.
                Address = pushSource.Address;
                Password = pushSource.Password;
                SavePassword = pushSource.SavePassword;
                Transport = pushSource.Transport;
                ReconnectInterval = pushSource.ReconnectInterval;
                AcceptResends = pushSource.AcceptResends;
                FecPercent = pushSource.FecPercent;
                FecOffset = pushSource.FecOffset;
            }
            else if (advancedPushSource != null)
            {
            }
            else if (multicastSource != null)
            {
                // The multicast group address and port become Address and Port. Transport and
                // AcceptResends keep their values because the multicast source has neither.
                Address = multicastSource.MulticastAddress;
                Port = multicastSource.MulticastPort;
                Password = multicastSource.Password;
                SavePassword = multicastSource.SavePassword;
                ReconnectInterval = multicastSource.ReconnectInterval;
                FecPercent = multicastSource.FecPercent;
                FecOffset = multicastSource.FecOffset;
            }
            else if (pullSource != null)
            {
                // The pull KeepAliveTimeout is carried over as ReconnectInterval; for example, a
                // timeout of 45 gives ReconnectInterval 45.
                Address = pullSource.EncoderAddress;
                Port = pullSource.EncoderListenPort;
                Password = pullSource.Password;
                SavePassword = pullSource.SavePassword;
                ReconnectInterval = pullSource.KeepAliveTimeout;
            }
            else if (rtpPushSource != null)
            {
                // RTP sources have no password, so Password, SavePassword, Port and both FEC
                // values stay as they were.
                Address = rtpPushSource.Address;
                ReconnectInterval = rtpPushSource.ReconnectInterval;
                AcceptResends = rtpPushSource.AcceptResends;
            }
            else if (rtpMulticastSource != null)
            {
                Address = rtpMulticastSource.MulticastAddress;
                ReconnectInterval = rtpMulticastSource.ReconnectInterval;
                AcceptResends = rtpMulticastSource.AcceptResends;
            }
            else
                Debug.Assert(false);
        }
    }
}
