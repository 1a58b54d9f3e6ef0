// Part of the stand-in for the encoder engine (see EngineStandIn.cs): what the engine reads from
// the job XML it is given (input, two-pass flag, outputs with their destinations and audiences),
// its validation of job, audience and server XML (well-formed, expected root element; a job's
// input file that cannot be opened gives a warning), and the
// statistics object, which lists the job's outputs with their target bitrates. Nothing is
// measured from an encode, since there is none.
namespace AxHelixProducerLib {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml;
    using HelixProducerLib;

    internal sealed class EngineJob {
        internal const int NotWellFormedMessageID = 1;
        internal const int WrongRootMessageID = 2;
        internal const int UnreadableFileMessageID = 3;
        internal const int UnopenableInputMessageID = 4;

        private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        public string Name = "";
        public bool TwoPass;
        public JobInput Input;
        public readonly List<Output> Outputs = new List<Output>();
        public readonly List<Destination> Destinations = new List<Destination>();

        internal sealed class JobInput {
            public bool IsFile;
            public string Filename = "";
            public int AudioDeviceID = -1;
            public int VideoDeviceID = -1;
            public string AudioDevicePort = "";
            public string VideoDevicePort = "";

            // Two inputs with the same key are the same source.
            public string Key {
                get {
                    if (this.IsFile) {
                        return "file:" + this.Filename;
                    }
                    return string.Format("capture:{0}:{1}:{2}:{3}", this.AudioDeviceID, this.AudioDevicePort, this.VideoDeviceID, this.VideoDevicePort);
                }
            }
        }

        internal sealed class Output {
            public string Name = "";
            public string OutputType = "";
            public readonly List<Destination> Destinations = new List<Destination>();
            public readonly List<Audience> Audiences = new List<Audience>();
        }

        internal sealed class Destination {
            public string OutputName = "";
            public string Name = "";
            public string Type = "";
            public string Filename = "";
            public string Streamname = "";
            public string Address = "";
            public int Port;

            public bool IsFile {
                get { return string.Equals(this.Type, "FileDestination", StringComparison.OrdinalIgnoreCase); }
            }

            // The XML sent with this destination's events.
            public string EventXml() {
                return string.Format("<Destination Output=\"{0}\" Name=\"{1}\" Type=\"{2}\"/>",
                    System.Security.SecurityElement.Escape(this.OutputName),
                    System.Security.SecurityElement.Escape(this.Name),
                    System.Security.SecurityElement.Escape(this.Type));
            }
        }

        internal sealed class Audience {
            public string Name = "";
            public string AudioCodecName = "";
            public int AudioBitrate;
            public string VideoCodecName = "";
            public string VideoCodecLevel = "";
            public int VideoBitrate;
        }

        /// <summary>
        /// Loads the text as XML; returns null when it is well-formed, else the parser's message.
        /// </summary>
        public static string Parse(string xml, out XmlDocument document) {
            document = new XmlDocument();
            document.XmlResolver = null;
            try {
                document.LoadXml(xml ?? "");
                return null;
            }
            catch (XmlException ex) {
                document = null;
                return ex.Message;
            }
        }

        public static EngineJob Read(XmlDocument document) {
            EngineJob job = new EngineJob();
            XmlElement root = document.DocumentElement;
            if (root == null || root.LocalName != "Job") {
                return job;
            }
            job.Name = root.GetAttribute("JobName");
            // As the program reads job files, a job without the attribute is two-pass.
            job.TwoPass = !root.HasAttribute("EnableTwoPass") || ReadBool(root.GetAttribute("EnableTwoPass"));

            foreach (XmlElement parInputs in Children(root, "ParInputs")) {
                foreach (XmlElement input in Children(parInputs, "Input")) {
                    if (job.Input == null) {
                        job.Input = ReadInput(input);
                    }
                }
            }

            foreach (XmlElement parOutputs in Children(root, "ParOutputs")) {
                foreach (XmlElement outputNode in Children(parOutputs, "Output")) {
                    Output output = new Output();
                    output.Name = outputNode.GetAttribute("Name");
                    output.OutputType = outputNode.GetAttribute("OutputType");
                    foreach (XmlElement destinations in Children(outputNode, "Destinations")) {
                        foreach (XmlElement destinationNode in Children(destinations, "Destination")) {
                            Destination destination = ReadDestination(destinationNode);
                            destination.OutputName = output.Name;
                            output.Destinations.Add(destination);
                            job.Destinations.Add(destination);
                        }
                    }
                    foreach (XmlElement audiences in Children(outputNode, "Audiences")) {
                        foreach (XmlElement audienceNode in Children(audiences, "Audience")) {
                            output.Audiences.Add(ReadAudience(audienceNode));
                        }
                    }
                    job.Outputs.Add(output);
                }
            }
            return job;
        }

        // An AVFileInput with a file name, or a CaptureInput; anything else is no input.
        private static JobInput ReadInput(XmlElement node) {
            string type = XsiType(node);
            if (type == "AVFileInput") {
                string filename = node.GetAttribute("Filename");
                if (filename == "" || filename == "none") {
                    return null;
                }
                JobInput file = new JobInput();
                file.IsFile = true;
                file.Filename = filename;
                return file;
            }
            if (type == "CaptureInput") {
                JobInput capture = new JobInput();
                capture.AudioDeviceID = ReadInt(node.GetAttribute("AudioDeviceID"), -1);
                capture.VideoDeviceID = ReadInt(node.GetAttribute("VideoDeviceID"), -1);
                capture.AudioDevicePort = node.GetAttribute("AudioDevicePort");
                capture.VideoDevicePort = node.GetAttribute("VideoDevicePort");
                return capture;
            }
            return null;
        }

        private static Destination ReadDestination(XmlElement node) {
            Destination destination = new Destination();
            destination.Name = node.GetAttribute("Name");
            destination.Type = XsiType(node);
            destination.Filename = node.GetAttribute("Filename");
            destination.Streamname = node.GetAttribute("Streamname");
            destination.Address = FirstAttribute(node, "Address", "MulticastAddress", "EncoderAddress");
            destination.Port = ReadInt(FirstAttribute(node, "Port", "HTTPPort", "MulticastPort", "EncoderListenPort"), 0);
            return destination;
        }

        private static Audience ReadAudience(XmlElement node) {
            Audience audience = new Audience();
            audience.Name = node.GetAttribute("Name");
            foreach (XmlElement streams in Children(node, "Streams")) {
                foreach (XmlElement stream in Children(streams, "Stream")) {
                    string type = XsiType(stream);
                    if (type == "AudioStream") {
                        audience.AudioCodecName = stream.GetAttribute("CodecName");
                        audience.AudioBitrate = ReadInt(stream.GetAttribute("AvgBitrate"), 0);
                    }
                    else if (type == "VideoStream") {
                        audience.VideoCodecName = stream.GetAttribute("CodecName");
                        audience.VideoCodecLevel = stream.GetAttribute("Level");
                        audience.VideoBitrate = ReadInt(stream.GetAttribute("AvgBitrate"), 0);
                    }
                }
            }
            return audience;
        }

        /// <summary>
        /// Well-formed XML whose root element is the expected one is valid (Valid -1, no
        /// messages); anything else gives one error message and Valid 0.
        /// </summary>
        public static ValidationReturn Validate(string xml, string source, string expectedRoot) {
            XmlDocument document;
            string error = Parse(xml, out document);
            if (error != null) {
                return Invalid(NotWellFormedMessageID, "XML is not well-formed",
                    "\"" + source + "\" is not well-formed XML: " + error);
            }
            string root = document.DocumentElement.LocalName;
            if (root != expectedRoot) {
                return Invalid(WrongRootMessageID, "Unexpected document element",
                    "\"" + source + "\" has the document element <" + root + ">, expected <" + expectedRoot + ">.");
            }
            ValidationReturn valid = new ValidationReturn();
            valid.Valid = -1;
            valid.Message = new SettingsAdvisorMessage[0];
            return valid;
        }

        /// <summary>
        /// A job is validated as any XML; a valid job whose file input cannot be opened stays
        /// valid, with one warning naming the file.
        /// </summary>
        public static ValidationReturn ValidateJob(string xml, string source) {
            ValidationReturn result = Validate(xml, source, "Job");
            if (result.Valid == 0) {
                return result;
            }
            XmlDocument document;
            Parse(xml, out document);
            JobInput input = Read(document).Input;
            string openError = input != null && input.IsFile ? EngineSource.OpenError(input.Filename) : null;
            if (openError != null) {
                result.Message = new SettingsAdvisorMessage[] { Message(UnopenableInputMessageID, "warn", "Input file cannot be opened",
                    "The input file \"" + input.Filename + "\" cannot be opened: " + openError) };
            }
            return result;
        }

        public static ValidationReturn Invalid(int messageID, string title, string message) {
            ValidationReturn invalid = new ValidationReturn();
            invalid.Valid = 0;
            invalid.Message = new SettingsAdvisorMessage[] { Message(messageID, "error", title, message) };
            return invalid;
        }

        private static SettingsAdvisorMessage Message(int messageID, string level, string title, string message) {
            SettingsAdvisorMessage advisorMessage = new SettingsAdvisorMessage();
            advisorMessage.MessageID = messageID;
            advisorMessage.Title = title;
            advisorMessage.Message = message;
            advisorMessage.Level = level;
            advisorMessage.Category = "validation";
            advisorMessage.Param = new NameValuePair[0];
            return advisorMessage;
        }

        private static IEnumerable<XmlElement> Children(XmlElement parent, string localName) {
            foreach (System.Xml.XmlNode child in parent.ChildNodes) {
                XmlElement element = child as XmlElement;
                if (element != null && element.LocalName == localName) {
                    yield return element;
                }
            }
        }

        private static string XsiType(XmlElement node) {
            foreach (XmlAttribute attribute in node.Attributes) {
                if (attribute.LocalName == "type" && (attribute.NamespaceURI == XsiNamespace || attribute.Prefix == "xsi")) {
                    return attribute.Value;
                }
            }
            return "";
        }

        private static string FirstAttribute(XmlElement node, params string[] names) {
            foreach (string name in names) {
                if (node.HasAttribute(name)) {
                    return node.GetAttribute(name);
                }
            }
            return "";
        }

        private static int ReadInt(string text, int absent) {
            double value;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) {
                return (int)value;
            }
            return absent;
        }

        private static bool ReadBool(string text) {
            text = text.Trim().ToLowerInvariant();
            return text == "true" || text == "1" || text == "yes";
        }
    }

    /// <summary>
    /// The statistics object: the outputs of the job kept when it was asked for, with their types,
    /// destinations and per-audience target bitrates. Measured values are 0 or "NA".
    /// </summary>
    internal sealed class EngineStatistics : HelixProducerStats {
        private readonly JobStats jobStats;

        public EngineStatistics(EngineJob job) {
            this.jobStats.Name = job == null ? "" : job.Name;
            List<OutputStats> outputs = new List<OutputStats>();
            if (job != null) {
                foreach (EngineJob.Output output in job.Outputs) {
                    outputs.Add(ToStats(output));
                }
            }
            this.jobStats.Outputs = outputs.ToArray();
        }

        public JobStats JobStats {
            get { return this.jobStats; }
        }

        private static OutputStats ToStats(EngineJob.Output output) {
            OutputStats stats = new OutputStats();
            stats.Name = output.Name;
            stats.OutputType = output.OutputType;

            List<OutputStreamStats> streams = new List<OutputStreamStats>();
            foreach (EngineJob.Audience audience in output.Audiences) {
                OutputStreamStats stream = new OutputStreamStats();
                stream.Name = audience.Name;
                stream.AudioCodecName = NotEmpty(audience.AudioCodecName);
                stream.AudioBitrate = audience.AudioBitrate;
                stream.VideoCodecName = NotEmpty(audience.VideoCodecName);
                stream.VideoCodecLevel = NotEmpty(audience.VideoCodecLevel);
                stream.VideoTargetBitrate = audience.VideoBitrate;
                stream.VideoComplexity = "NA";
                stream.VideoComplexityMin = "NA";
                stream.VideoComplexityMax = "NA";
                streams.Add(stream);
                stats.TotalBitrate += audience.AudioBitrate + audience.VideoBitrate;
            }
            stats.OutputStreams = streams.ToArray();

            List<OutputDestinationServerStats> servers = new List<OutputDestinationServerStats>();
            List<OutputDestinationFileStats> files = new List<OutputDestinationFileStats>();
            foreach (EngineJob.Destination destination in output.Destinations) {
                if (destination.IsFile) {
                    OutputDestinationFileStats file = new OutputDestinationFileStats();
                    file.Name = destination.Name;
                    file.OutputFile = NotEmpty(destination.Filename);
                    file.DiskTime = "NA";
                    files.Add(file);
                }
                else {
                    OutputDestinationServerStats server = new OutputDestinationServerStats();
                    server.Name = destination.Name;
                    server.OutputStream = NotEmpty(destination.Streamname);
                    server.ServerAddress = NotEmpty(destination.Address);
                    server.ServerPort = destination.Port;
                    server.BroadcastType = NotEmpty(destination.Type);
                    server.OutputSDPFile = "NA";
                    servers.Add(server);
                }
            }
            stats.OutputDestinationServers = servers.ToArray();
            stats.OutputDestinationFiles = files.ToArray();
            return stats;
        }

        private static string NotEmpty(string text) {
            return string.IsNullOrEmpty(text) ? "NA" : text;
        }
    }
}
