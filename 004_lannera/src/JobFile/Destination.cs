/*
 * Base type for output destinations. A static counter gives each new instance an ID, and Name and
 * Streamname are never left empty. It holds the shared parts of reading and writing a
 * destination's XML node. Subclasses supply passwords and cloning, and extend DeserializeFromTree
 * and SerializeToTree by calling the base first and then adding their own attributes.
 * DeserializeDestinationTemplate reads a template file, picks the concrete subclass from the
 * node's xsi:type, lets it read itself and renames it after the file; SerializeDestinationTemplate
 * writes one node back to disk.
 */
using System;
using System.IO;

namespace JobFile
{
    public abstract class Destination
    {
        public enum TransportEnum { TCP, UDP };

        /// <summary>
        /// Shared by all subclasses. Each constructor takes the current value and advances it, so
        /// three constructions starting from 1 get IDs 1, 2 and 3 and leave 4 here.
        /// </summary>
        public static int NextUniqueID = 1;
        /// <summary>
        /// Clone and ImportValuesFrom overwrite this with the source's ID, so two live objects can
        /// carry the same value.
        /// </summary>
        public int UniqueID;

        public string Name = "";
        public string Streamname = "";

        /// <summary>
        /// Set only by DeserializeDestinationTemplate, to the path it read.
        /// </summary>
        public string LoadedTemplateFilename;

        /// <summary>
        /// Runs before any subclass constructor, so ConsistencyCheck here turns both empty strings
        /// into "Noname"; a subclass constructor may then overwrite Name.
        /// </summary>
        public Destination()
        {
            UniqueID = NextUniqueID++;
            ConsistencyCheck();
        }

        /// <summary>
        /// Called after construction and after reading XML so neither string stays empty; a null
        /// value is not equal to "" and is left as it is.
        /// </summary>
        public void ConsistencyCheck()
        {
            if (Name == "")
            {
                Name = "Noname";
            }
            if (Streamname == "")
            {
                Streamname = "Noname";
            }
        }

        /// <summary>
        /// Caps a string at 255 characters: a 300-character value yields its first 255 characters,
        /// and shorter strings come back unchanged.
        /// </summary>
        protected string ToAddress(string s)
        {
            if (s.Length > 255)
            {
                s = s.Substring(0, 255);
            }
            return s;
        }

        public abstract string GetPassword();
        public abstract bool GetSavePassword();

        public abstract Destination Clone(); 

        /// <summary>
        /// Missing attributes read as "" and ConsistencyCheck then turns them into "Noname".
        /// Streamname is not read for file destinations. This base always returns true; subclasses
        /// return false to stop template loading.
        /// </summary>
        public virtual bool DeserializeFromTree(XmlNode node)
        {
            Name = node.GetAttributeString("", "Name", "");
            if ( !(this is HelixFileDestination) ){
                Streamname = node.GetAttributeString("", "Streamname", "");
            }
            ConsistencyCheck();
            return true;
        }


        /// <summary>
        /// Creates a child "Destination" node with Name. Streamname is written for every type
        /// except file, RTP push and RTP multicast destinations. Subclasses add xsi:type and their
        /// own attributes to the returned node.
        /// </summary>
        public virtual XmlNode SerializeToTree(Output.OutputTypeEnum outputType, XmlNode destinationsNode, 
            bool forceSave, Top.SerializeFormat format)
        {
            XmlNode destinationNode = destinationsNode.CreateNode("Destination");
            destinationNode.SetAttributeString("", "Name", Name);
            if ((!(this is HelixFileDestination)) && (!(this is HelixRTPPushDestination)) 
                && (!(this is HelixRTPMulticastDestination)) )
            {
                destinationNode.SetAttributeString("", "Streamname", Streamname);
            }

            return destinationNode;
        }

       
        /// <summary>
        /// Returns null, with Errors filled, when the file can't be parsed, the type is unknown,
        /// the subclass rejects the node, or there is no Destination child.
        /// </summary>
        public static Destination DeserializeDestinationTemplate(string filename, out string Errors)
        {
            string errors = "";
            Errors = "";

            XmlNode file = new XmlNode();
            if (file.ParseFromFile(filename, out errors) == false)
            {
                Errors += errors;
                return null;
            }

            // Only the first Destination child is used, because every path inside the loop
            // returns.
            foreach (XmlNode node in file.GetMatchingChildren("Destination"))
            {
                string type;
                type = node.GetAttributeString("", "xsi:type", "");

                Destination destination = null;
                // Matching ignores case because the type is lowercased first. Both
                // rtpmulticastserver and rtpmulticastpushserver produce the same class.
                switch (type.ToLower())
                {
                    case "filedestination":
                        destination = new HelixFileDestination();
                        break;
                    case "helixpushserver":
                        destination = new HelixPushDestination();
                        break;
                    case "helixadvancedpushserver":
                        destination = new HelixAdvancedPushDestination();
                        break;
                    case "helixmulticastpushserver":
                        destination = new HelixMulticastDestination();
                        break;
                    case "helixpullserver":
                        destination = new HelixPullDestination();
                        break;
                    case "rtppushserver":
                        destination = new HelixRTPPushDestination();
                        break;
                    case "rtpmulticastserver":
                        destination = new HelixRTPMulticastDestination();
                        break;
                    case "rtpmulticastpushserver":
                        destination = new HelixRTPMulticastDestination();
                        break;

                }

                if (destination == null)
                {
                    Errors = Errors + "Unrecognized template type (xsi:type " + type + ")";
                    return null;
                }

                if (destination != null)
                {
                    destination.LoadedTemplateFilename = filename;

                    if (destination.DeserializeFromTree(node) == false)
                    {
                        Errors = Errors + "Can't deserialize destination";
                        return null;
                    }
                }

                // The file name replaces the Name attribute: "C:\t\Server A.rpsd" gives "Server
                // A". EndsWith is case-sensitive, so "Server A.RPSD" keeps its extension.
                string filename2 = Path.GetFileName(filename);
                string suffix = ".rpsd";
                if (filename2.EndsWith(suffix))
                {
                    filename2 = filename2.Substring(0, filename2.Length - suffix.Length);
                }
                destination.Name = filename2;

                return destination;
            }

            Errors = Errors + "This template has no destination tag";
            return null;
        }
        /// <summary>
        /// Returns false, with Errors set, if generating the XML or writing the file fails.
        /// </summary>
        public bool SerializeDestinationTemplate(Output.OutputTypeEnum outputType, string filename, 
            Top.SerializeFormat format, out string Errors)
        {
            XmlNode root = XmlNode.CreateRootElement();
            Errors = "";

            // Forcing the save makes subclasses that would otherwise skip an incomplete
            // destination, such as a file destination without a file name, still emit a node.
            const bool forceSave = true;
            XmlNode destinationNode = SerializeToTree(outputType, root, forceSave, format);
            // Namespace and schema attributes are set on the destination node, so the written
            // template carries them.
            destinationNode.SetAttributeString("", "xmlns", "http://ns.producer.example/tools/job.3.0");
            destinationNode.SetAttributeString("", "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            destinationNode.SetAttributeString("", "xsi:schemaLocation", "http://ns.producer.example/tools/job.3.0 http://ns.producer.example/tools/server.3.0.xsd");
            String xml = root.GenerateXML();
            if (xml == null)
            {
                Errors += "Can't serialize server template";
                return false;
            }
            try
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);
                sw.Write(xml);
                sw.Close();
            }
            catch (Exception x)
            {
                Errors += x.Message;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Copies identity fields, including UniqueID, so the target takes over the source's ID;
        /// subclasses extend this for their own fields.
        /// </summary>
        public virtual void ImportValuesFrom(Destination destination)
        {
            Name = destination.Name;
            UniqueID = destination.UniqueID;
            Streamname = destination.Streamname;
        }

        /// <summary>
        /// Any case of "tcp" gives TCP; every other text, known or not, gives UDP.
        /// </summary>
        public TransportEnum TextToTransport(string transport)
        {
            transport = transport.ToLower();
            if (transport == "udp")
            {
                return TransportEnum.UDP;
            }
            if (transport == "tcp")
            {
                return TransportEnum.TCP;
            }
            return TransportEnum.UDP;
        }

        /// <summary>
        /// The inverse of TextToTransport, written in lowercase; every value other than TCP is
        /// written as "udp".
        /// </summary>
        public string TransportToText(TransportEnum transport)
        {
            if (transport == TransportEnum.TCP)
            {
                return "tcp";
            }
            return "udp";
        }
    }
}
