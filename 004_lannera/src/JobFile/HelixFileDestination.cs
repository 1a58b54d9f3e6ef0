/*
 * A destination that writes encoded output to a file, adding a file name, roll limits and the
 * hint-track and progressive-download flags to the base fields. Reading takes every attribute
 * whatever the output type. Writing emits only the attributes that apply to the given output type,
 * and skips the destination entirely when it has no file name unless saving is forced.
 */
namespace JobFile
{
    public class HelixFileDestination : Destination
    {
        public string FileName = "";
        public double DestinationRollTime;
        public int DestinationRollSize;
        public bool ProgressiveDownload = true;
        public bool StreamingServer = true;

        /// <summary>
        /// The base constructor has already set Name and Streamname to "Noname"; only Name changes
        /// here, so Streamname stays "Noname".
        /// </summary>
        public HelixFileDestination()
        {
            Name = "Output File 1";
        }

        /// <summary>
        /// Building the copy still advances NextUniqueID before the copy's ID is overwritten with
        /// this one's.
        /// </summary>
        public override Destination Clone()
        {
            HelixFileDestination d = new HelixFileDestination();
            d.Name = Name;
            d.UniqueID = UniqueID;
            d.Streamname = Streamname;
            d.FileName = this.FileName;
            d.DestinationRollTime = DestinationRollTime;
            d.DestinationRollSize = DestinationRollSize;
            d.ProgressiveDownload = this.ProgressiveDownload;
            d.StreamingServer = this.StreamingServer;
            return d;
        }


        /// <summary>
        /// File destinations have no password: an empty string, with saving reported as true.
        /// </summary>
        public override string GetPassword()
        {
            return "";
        }
        public override bool GetSavePassword()
        {
            return true;
        }

        /// <summary>
        /// Missing attributes fall back to an empty file name, zero roll time and size, and true
        /// for both flags. The EnableHintTracks attribute feeds StreamingServer.
        /// </summary>
        public override bool DeserializeFromTree(XmlNode node)
        {
            if (!base.DeserializeFromTree(node))
            {
                return false;
            }

            FileName = node.GetAttributeString("", "Filename", "");
            DestinationRollTime = node.GetAttributeDuration("", "DestinationRollTime", 0.0);
            DestinationRollSize = node.GetAttributeInt("", "DestinationRollSize", 0);
            StreamingServer = node.GetAttributeBool("", "EnableHintTracks", true);
            ProgressiveDownload = node.GetAttributeBool("", "EnableProgressiveDownload", true);
            return true;
        }

        //just copy base class
        public override void ImportValuesFrom(Destination destination)
        {
            base.ImportValuesFrom(destination);
        }

        public override XmlNode SerializeToTree(Output.OutputTypeEnum outputType, XmlNode destinationsNode, 
            bool forceSave, Top.SerializeFormat format)
        {
            // Returns null instead of a node when there is no file name and saving is not forced,
            // so callers must check for null.
            if (FileName == "" &&
                forceSave == false)
            {
                return null;
            }

            XmlNode destinationNode = base.SerializeToTree(outputType, destinationsNode, forceSave, format);
            destinationNode.SetAttributeString("", "xsi:type", "FileDestination");
            if (FileName != "")
            {
                destinationNode.SetAttributeString("", "Filename", FileName);
            }
            // Roll limits are written only for MP3, so an MP4 job writes no roll attributes even
            // when they are non-zero.
            if (outputType == Output.OutputTypeEnum.MP3)
            { 
                destinationNode.SetAttributeDuration("", "DestinationRollTime", DestinationRollTime);
                destinationNode.SetAttributeInt("", "DestinationRollSize", DestinationRollSize);
            }
            // These two flags are written only for 3GPP R5, 3GPP R6 and MP4 output.
            if (outputType == Output.OutputTypeEnum.THREEGPP_R5 || 
                outputType == Output.OutputTypeEnum.THREEGPP_R6 ||
                outputType == Output.OutputTypeEnum.MP4)
            {
                destinationNode.SetAttributeBool("", "EnableHintTracks", StreamingServer);
                destinationNode.SetAttributeBool("", "EnableProgressiveDownload", ProgressiveDownload);
            }
            return destinationNode;
        }
    }
}
