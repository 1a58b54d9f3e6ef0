/*
 * Base for an output's audio or video stream, carrying an enabled flag and the output type. A
 * static factory picks the concrete class from the XML xsi:type and then has that instance read
 * its own attributes. Subclasses override DeserializeStreamFromTree and SerializeToTree; the base
 * versions accept any node and write only a Stream node with an empty xsi:type.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace JobFile
{
    public abstract class Stream
    {
        public bool Enabled = true;

        public Output.OutputTypeEnum OutputType;

        public Stream (Output.OutputTypeEnum outputType)
        {
            OutputType = outputType;
        }

        public abstract Stream Clone();

        public abstract bool IsConsistent(Output.OutputTypeEnum OutputType, ref List<string> errors);

        public static Stream DeserializeFromTree(Output.OutputTypeEnum outputType, XmlNode node, bool quiet, bool toConstraints)
        {
            // The type is lowercased, so "AudioStream" and "audiostream" both match. Any other
            // value, including a missing attribute, leaves res null and the method returns null.
            string s = node.GetAttributeString("", "xsi:type", "").ToLower();
            Stream res = null;
            switch (s)
            {
                case "audiostream":
                    res = new AudioStream(outputType);
                    break;
                case "videostream":
                    res = new VideoStream(outputType);
                    break;
            }
            if (res == null)
                return null;
            // If the subclass reader fails, the whole stream is dropped and null is returned.
            if (!res.DeserializeStreamFromTree(node, quiet, toConstraints))
                return null;
            // This is set only after a successful read, so every stream this factory returns
            // starts enabled.
            res.Enabled = true;
            return res;
        }

        public virtual bool DeserializeStreamFromTree(XmlNode node, bool quiet, bool toConstraints)
        {
            return true;
        }

        public virtual XmlNode SerializeToTree(XmlNode audienceNode)
        {
            // A disabled stream writes nothing and returns null, so callers must accept a null
            // node.
            if (!Enabled)
                return null;
            XmlNode node = audienceNode.CreateNode("Stream");
            node.SetAttributeString("", "xsi:type", "");
            return node;
        }
    }
}
