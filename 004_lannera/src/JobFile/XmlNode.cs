using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace JobFile
{
    /// <summary>
    /// The program's own small XML tree. A node made by the constructor, by CreateRootElement or by
    /// a parse is the document, and its children are the top-level elements; every other node is an
    /// element with a tag, attributes and child elements. Attributes are kept in order under their
    /// literal qualified name ("xsi:type", "xmlns:xsi"), tags and names are case-sensitive, and text
    /// and comments are not kept. Paths are tags joined by dots, such as "Job.ParOutputs".
    /// </summary>
    public class XmlNode
    {
        private bool isDocument;
        private string tag = "";
        private XmlNode parent;
        private List<XmlNode> children = new List<XmlNode>();
        private List<string> attributeNames = new List<string>();
        private Dictionary<string, string> attributeValues = new Dictionary<string, string>();

        public XmlNode()
        {
            isDocument = true;
        }

        private XmlNode(string tag)
        {
            this.tag = tag;
        }

        public static XmlNode CreateRootElement()
        {
            return new XmlNode();
        }

        /// <summary>
        /// Empty for a document.
        /// </summary>
        public string Tag
        {
            get
            {
                return tag;
            }
        }

        #region Parsing and writing

        public bool ParseFromString(string xml, out string errors)
        {
            errors = "";
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            try
            {
                document.LoadXml(xml);
            }
            catch (Exception e)
            {
                errors = e.Message;
                return false;
            }
            LoadDocument(document);
            return true;
        }

        public bool ParseFromFile(string filename, out string errors)
        {
            errors = "";
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            try
            {
                document.Load(filename);
            }
            catch (Exception e)
            {
                errors = e.Message;
                return false;
            }
            LoadDocument(document);
            return true;
        }

        /// <summary>
        /// Makes this node the document and the document element its only child.
        /// </summary>
        private void LoadDocument(System.Xml.XmlDocument document)
        {
            isDocument = true;
            tag = "";
            RemoveChildren();
            attributeNames.Clear();
            attributeValues.Clear();
            foreach (System.Xml.XmlNode child in document.ChildNodes)
            {
                System.Xml.XmlElement element = child as System.Xml.XmlElement;
                if (element != null)
                {
                    AddParsedElement(element);
                }
            }
        }

        private void AddParsedElement(System.Xml.XmlElement element)
        {
            XmlNode node = CreateNode(element.Name);
            foreach (System.Xml.XmlAttribute attribute in element.Attributes)
            {
                node.SetAttribute(attribute.Name, attribute.Value);
            }
            foreach (System.Xml.XmlNode child in element.ChildNodes)
            {
                System.Xml.XmlElement childElement = child as System.Xml.XmlElement;
                if (childElement != null)
                {
                    node.AddParsedElement(childElement);
                }
            }
        }

        /// <summary>
        /// A StringWriter that declares UTF-8, the encoding callers write files in.
        /// </summary>
        private class Utf8StringWriter : StringWriter
        {
            public Utf8StringWriter() : base(CultureInfo.InvariantCulture)
            {
            }

            public override Encoding Encoding
            {
                get
                {
                    return new UTF8Encoding(false);
                }
            }
        }

        /// <summary>
        /// Writes the document, or this element as the document element, as indented text with an
        /// XML declaration. Attribute names are written as they are, so the namespace declarations
        /// are the "xmlns" attributes the callers set. Returns null when no well-formed document
        /// can be written, such as for an empty document or one with two top-level elements.
        /// </summary>
        public string GenerateXML()
        {
            try
            {
                Utf8StringWriter text = new Utf8StringWriter();
                System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(text);
                writer.Namespaces = false;
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartDocument();
                if (isDocument)
                {
                    foreach (XmlNode child in children)
                    {
                        child.WriteElement(writer);
                    }
                }
                else
                {
                    WriteElement(writer);
                }
                writer.WriteEndDocument();
                writer.Flush();
                return text.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void WriteElement(System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement(tag);
            foreach (string name in attributeNames)
            {
                writer.WriteAttributeString(name, attributeValues[name]);
            }
            foreach (XmlNode child in children)
            {
                child.WriteElement(writer);
            }
            writer.WriteEndElement();
        }

        #endregion

        #region Tree

        /// <summary>
        /// Follows the dotted path from this node, taking the first child with each tag. Returns
        /// null when a step is missing.
        /// </summary>
        public XmlNode Find(string path)
        {
            XmlNode node = this;
            foreach (string step in path.Split('.'))
            {
                node = node.FindChild(step);
                if (node == null)
                {
                    return null;
                }
            }
            return node;
        }

        /// <summary>
        /// Like Find, but appends an element for each missing step.
        /// </summary>
        public XmlNode FindOrCreate(string path)
        {
            XmlNode node = this;
            foreach (string step in path.Split('.'))
            {
                XmlNode child = node.FindChild(step);
                if (child == null)
                {
                    child = node.CreateNode(step);
                }
                node = child;
            }
            return node;
        }

        private XmlNode FindChild(string childTag)
        {
            foreach (XmlNode child in children)
            {
                if (child.tag == childTag)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends a new element as the last child.
        /// </summary>
        public XmlNode CreateNode(string childTag)
        {
            XmlNode node = new XmlNode(childTag);
            node.parent = this;
            children.Add(node);
            return node;
        }

        /// <summary>
        /// Returns a new list, so callers may remove nodes while going through it.
        /// </summary>
        public List<XmlNode> GetChildren()
        {
            return new List<XmlNode>(children);
        }

        /// <summary>
        /// Returns a new list of the children with this tag, so callers may remove nodes while
        /// going through it.
        /// </summary>
        public List<XmlNode> GetMatchingChildren(string childTag)
        {
            List<XmlNode> matching = new List<XmlNode>();
            foreach (XmlNode child in children)
            {
                if (child.tag == childTag)
                {
                    matching.Add(child);
                }
            }
            return matching;
        }

        /// <summary>
        /// Takes this node out of its parent; does nothing for a node without a parent.
        /// </summary>
        public void Remove()
        {
            if (parent != null)
            {
                parent.children.Remove(this);
                parent = null;
            }
        }

        public void RemoveChildren()
        {
            foreach (XmlNode child in children)
            {
                child.parent = null;
            }
            children.Clear();
        }

        #endregion

        #region Attributes

        /// <summary>
        /// The qualified names of the attributes, in document order.
        /// </summary>
        public IEnumerable<string> GetAttributes()
        {
            return new List<string>(attributeNames);
        }

        private void SetAttribute(string name, string value)
        {
            if (value == null)
            {
                value = "";
            }
            if (attributeValues.ContainsKey(name) == false)
            {
                attributeNames.Add(name);
            }
            attributeValues[name] = value;
        }

        private bool TryGetAttribute(string name, out string value)
        {
            return attributeValues.TryGetValue(name, out value);
        }

        // The ns argument is always "" in this program; names carry their prefix.
        public void RemoveAttribute(string ns, string name)
        {
            if (attributeValues.Remove(name))
            {
                attributeNames.Remove(name);
            }
        }

        /// <summary>
        /// Returns def when the attribute is absent, even when def is null.
        /// </summary>
        public string GetAttributeString(string ns, string name, string def)
        {
            string value;
            if (TryGetAttribute(name, out value))
            {
                return value;
            }
            return def;
        }

        public void SetAttributeString(string ns, string name, string value)
        {
            SetAttribute(name, value);
        }

        /// <summary>
        /// Also reads a decimal text such as "200.0", cut to its integer part; anything else
        /// that is not a number gives def.
        /// </summary>
        public int GetAttributeInt(string ns, string name, int def)
        {
            string value;
            if (TryGetAttribute(name, out value) == false)
            {
                return def;
            }
            int result;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            double d;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                && d >= int.MinValue && d <= int.MaxValue)
            {
                return (int)d;
            }
            return def;
        }

        public void SetAttributeInt(string ns, string name, int value)
        {
            SetAttribute(name, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reads "true"/"false" and "1"/"0" in any case; anything else gives def.
        /// </summary>
        public bool GetAttributeBool(string ns, string name, bool def)
        {
            string value;
            if (TryGetAttribute(name, out value) == false)
            {
                return def;
            }
            switch (value.Trim().ToLowerInvariant())
            {
                case "true":
                case "1":
                    return true;
                case "false":
                case "0":
                    return false;
            }
            return def;
        }

        /// <summary>
        /// Writes "true" or "false".
        /// </summary>
        public void SetAttributeBool(string ns, string name, bool value)
        {
            SetAttribute(name, value ? "true" : "false");
        }

        public double GetAttributeFloat(string ns, string name, double def)
        {
            string value;
            if (TryGetAttribute(name, out value) == false)
            {
                return def;
            }
            double result;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return def;
        }

        public void SetAttributeFloat(string ns, string name, double value)
        {
            SetAttribute(name, DoubleToText(value));
        }

        /// <summary>
        /// A duration in seconds. Reads plain seconds ("90.5") as written by SetAttributeDuration,
        /// and also colon forms "m:s", "h:m:s" and "d:h:m:s" ("00:01:30.5" is 90.5); anything else
        /// gives def.
        /// </summary>
        public double GetAttributeDuration(string ns, string name, double def)
        {
            string value;
            if (TryGetAttribute(name, out value) == false)
            {
                return def;
            }
            string[] parts = value.Split(':');
            if (parts.Length > 4)
            {
                return def;
            }
            // Each part before the last counts 60 of the next, except days, which count 24 hours.
            double[] unitSeconds = new double[] { 86400d, 3600d, 60d, 1d };
            double seconds = 0d;
            for (int i = 0; i < parts.Length; i++)
            {
                double part;
                if (double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out part) == false)
                {
                    return def;
                }
                seconds += part * unitSeconds[4 - parts.Length + i];
            }
            return seconds;
        }

        /// <summary>
        /// Writes the seconds as a plain invariant number, e.g. "90.5".
        /// </summary>
        public void SetAttributeDuration(string ns, string name, double seconds)
        {
            SetAttribute(name, DoubleToText(seconds));
        }

        /// <summary>
        /// The shortest invariant text that reads back to the same double ("29.97", "200").
        /// </summary>
        private static string DoubleToText(double value)
        {
            string text = value.ToString("R", CultureInfo.InvariantCulture);
            double back;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out back) == false
                || back != value)
            {
                text = value.ToString("G17", CultureInfo.InvariantCulture);
            }
            return text;
        }

        #endregion
    }
}
