using System;
using System.Globalization;
using System.Security;
using System.Xml;
using System.Xml.Serialization;
using System.IO;


namespace LandaRa
{
    /// <summary>
    /// Static XML helpers. Most of them swallow exceptions and return null, "" or a default value,
    /// so a failure looks the same as an absent value.
    /// </summary>
    internal class XmlHelper
    {
        #region Constructors

        /// <summary>
        /// Holds no state. Every member is static.
        /// </summary>
        internal XmlHelper() { }

        #endregion

        #region Serialization

        /// <summary>
        /// Serialize an object to an XmlDocument...
        /// </summary>
        /// <param name="object">
        /// The object to serialize...
        /// </param>
        /// 
        internal static XmlDocument Serialize(object input_object, System.Type object_type)
        {
            XmlDocument serialized = new XmlDocument();

            StringWriter writer = new StringWriter();

            try
            {
                // Throws if object_type cannot be handled by XmlSerializer. That exception is
                // caught below and null is returned.
                XmlSerializer serializer = new XmlSerializer(object_type);
                serializer.Serialize(writer, input_object);
                // Round-trips through a string so the result is a separate DOM the caller can
                // edit.
                serialized.LoadXml(writer.ToString());
            }
            catch
            {
                serialized = null;
            }

            try
            {
                // Has its own try so that a failure while closing cannot replace the result.
                writer.Close();
            }
            catch
            {
            }

            return serialized;
        }

        /// <summary>
        /// Deserialize an object from an XmlDocument
        /// </summary>
        /// <param name="xmldoc">
        /// The XmlDocument to deserialize...
        /// </param>
        /// <param name="object_type">
        /// The Type of object being deserialized...
        /// </param>
        internal static object Deserialize(XmlDocument xmldoc, System.Type object_type)
        {
            Object obj = null;
            StringReader reader = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(object_type);
                // A null xmldoc throws here and ends up as a null result.
                reader = new StringReader(xmldoc.OuterXml);
                obj = serializer.Deserialize(reader);
            }
            catch
            {
                obj = null;
            }

            try
            {
                // reader is still null if the serializer constructor threw. The resulting
                // NullReferenceException is swallowed.
                reader.Close();
            }
            catch
            {
            }
            return obj;
        }

        /// <summary>
        /// Deserialize an object from an XmlDocument
        /// </summary>
        /// <param name="fullpath">
        /// The full path to the xml file to deserialize...
        /// </param>
        /// <param name="object_type">
        /// The Type of object being deserialized...
        /// </param>
        internal static object Deserialize(string fullpath, System.Type object_type)
        {
            Object obj;

            try
            {
                XmlDocument xmldoc;

                xmldoc = new XmlDocument();
                // A missing file or malformed XML returns null, the same as a failed
                // deserialization.
                xmldoc.Load(fullpath);

                obj = Deserialize(xmldoc, object_type);
            }
            catch
            {
                obj = null;
            }

            return obj;
        }
        #endregion

        /// <summary>
        /// Tests Template for required element(s) in Page.
        /// </summary>
        /// <param name="xmldoc">XmlDoc of Page.</param>
        /// <param name="xml"></param>
        /// <returns></returns>
        internal static bool ValidateDocument(XmlDocument xmldoc, string xml)
        {
            // A null page gives false rather than throwing.
            if (xmldoc == null)
            {
                return false;
            }

            XmlDocument testxmldoc;

            testxmldoc = new XmlDocument();

            // Unlike most helpers here, a bad template is reported to the caller as an exception.
            try            {                testxmldoc.LoadXml(xml);            }
            catch (Exception exc)            {                throw (new Exception("Invalid Template Xml: " + exc.Message));            }

            // Starts with an empty path, so the first XPath tested is "/" plus the template's root
            // name.
            return (ValidateDocument_ProcessNode(xmldoc, "", testxmldoc.DocumentElement));
        }

        private static bool ValidateDocument_ProcessNode(XmlDocument xmldoc, string test_xpath, XmlNode test_node)
        {
            // Builds an absolute path from element names only. Template <Page><Header/></Page>
            // checks "/Page" and then "/Page/Header".
            test_xpath = test_xpath + "/" + test_node.Name;

            // SelectSingleNode returns the first match, so repeated elements with the same name
            // are checked against the first one only.
            XmlNode node = xmldoc.SelectSingleNode(test_xpath);
            if (node == null)
            {
                return false;
            }

            // Only the presence of each template attribute is required. Values are not compared.
            foreach (XmlAttribute attrib in test_node.Attributes)
            {
                XmlAttribute check_attrib = node.Attributes[attrib.Name];

                if (check_attrib == null)
                {
                    return false;
                }
            }

            foreach (XmlNode child_node in test_node.ChildNodes)
            {
                // Text, comment and other non-element children of the template are ignored.
                if (child_node.NodeType == XmlNodeType.Element)
                {
                    bool bRes = ValidateDocument_ProcessNode(xmldoc, test_xpath, child_node);

                    if (!bRes)
                    {
                        // The first missing element or attribute ends the walk with false.
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Loads differing Xml template elements into page Xml
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        internal static bool UpdateDocument(XmlDocument xmldoc, string xml)
        {
            // A null page gives false rather than throwing.
            if (xmldoc == null)
            {
                return false;
            }

            XmlDocument testxmldoc;

            testxmldoc = new XmlDocument();

            try { testxmldoc.LoadXml(xml); }
            catch (Exception exc) { throw (new Exception("Invalid Template Xml: " + exc.Message)); }

            // Same walk as ValidateDocument: every template element and attribute must exist at
            // the same absolute path.
            return (UpdateDocument_ProcessNode(xmldoc, "", testxmldoc.DocumentElement));
        }

        private static bool UpdateDocument_ProcessNode(XmlDocument xmldoc, string test_xpath, XmlNode test_node)
        {
            test_xpath = test_xpath + "/" + test_node.Name;

            XmlNode node = xmldoc.SelectSingleNode(test_xpath);
            if (node == null)
            {
                return false;
            }

            foreach (XmlAttribute attrib in test_node.Attributes)
            {
                XmlAttribute check_attrib = node.Attributes[attrib.Name];

                if (check_attrib == null)
                {
                    return false;
                }
            }

            foreach (XmlNode child_node in test_node.ChildNodes)
            {
                if (child_node.NodeType == XmlNodeType.Element)
                {
                    bool bRes = UpdateDocument_ProcessNode(xmldoc, test_xpath, child_node);

                    if (!bRes)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        #region XML Helper methods

        /// <summary>
        /// Clean a string of Xml i.e. strip out CR LFs, tabs, etc...
        /// </summary>
        internal static string CleanXml(string xml)
        {
            // build clean Xml.

            XmlDocument xmldoc = new XmlDocument();
            // A throwaway document is used only to get the DOM's text escaping.
            xmldoc.LoadXml("<Root></Root>");

            XmlNode root_node = xmldoc.SelectSingleNode("//Root");

            // Assigning InnerText escapes markup, and InnerXml returns the escaped form. For
            // example, "a<b & c" becomes "a&lt;b &amp; c".
            root_node.InnerText = xml;

            return root_node.InnerXml;
        }

        internal static string GetComboBoxXml(XmlNode parentNode, string attrName, string nodeName)
        {
            string comboBoxXml = "";
            // parentNode must carry a "selected" attribute, or this line throws. Output looks like
            // <ComboBox selected="1"><Item displaytext="Metric" value="1"/></ComboBox>. Every value
            // is escaped for an attribute.
            comboBoxXml = "<ComboBox selected=\"" + SecurityElement.Escape(parentNode.Attributes["selected"].Value) + "\">";    //Set Selected@
            // Every child node is read, of any type. Each one needs a nodeName child element and
            // an attrName attribute.
            foreach (XmlNode node in parentNode)
            {
                comboBoxXml = comboBoxXml + "<Item displaytext=\"";
                comboBoxXml = comboBoxXml + SecurityElement.Escape(node[nodeName].InnerText) + "\" value=\"";
                comboBoxXml = comboBoxXml + SecurityElement.Escape(node.Attributes[attrName].InnerText) + "\"/>"; 
            }
            comboBoxXml = comboBoxXml + "</ComboBox>";
            return comboBoxXml;
        }

        /// <summary>
        /// Appends an attribute to a node.
        /// </summary>
        internal static XmlAttribute AppendAttribute(XmlNode node, string attribute_name, string attribute_value)
        {
            try
            {
                // node must belong to a document. A detached or document node has no usable
                // OwnerDocument.
                XmlAttribute attrib = node.OwnerDocument.CreateAttribute(attribute_name);

                if (attrib != null)
                {
                    attrib.Value = attribute_value;
                    // Appending replaces any existing attribute with the same name, so the new
                    // value always wins.
                    attrib = node.Attributes.Append(attrib);

                    return attrib;
                }
            }
            catch
            {
                // Any failure is rethrown as a plain Exception, and the original exception is
                // lost.
                throw new Exception("Unable to append attribute");
            }

            // Reached only if CreateAttribute returned null.
            return null;
        }

        /// <summary>
        /// Copies a source node to a destination node as a child...
        /// </summary>
        internal static XmlNode CopyNode(XmlNode sourceNode, XmlNode destinationNode)
        {
            return (CopyNode(sourceNode, destinationNode, true));
        }

        /// <summary>
        /// Copies a source node to a destination node as a child...
        /// </summary>
        internal static XmlNode CopyNode(XmlNode sourceNode, XmlNode destinationNode, bool copyAttributes)
        {
            XmlNode childNode = null;

            try
            {
                if (sourceNode == null)
                {
                    return null;
                }
                else if (destinationNode == null)
                {
                    return null;
                }

                // LocalName drops any prefix, so the copy is created without the source namespace.
                string nodeName = sourceNode.LocalName;

                childNode = CreateChildNode(destinationNode, nodeName);
                if (childNode == null)
                {
                    return null;
                }

                // Content is copied as XML text and re-parsed in the destination document. The
                // source node's own attributes are not part of InnerXml.
                childNode.InnerXml = sourceNode.InnerXml;

                if (copyAttributes)
                {
                    CopyAttributes(sourceNode, childNode);
                }
            }
            catch
            {
            }

            // Exceptions above are swallowed. The child may already be appended and still be
            // returned after a partial copy.
            return childNode;
        }

        /// <summary>
        /// Copies attributes from a source node to a destination node...
        /// </summary>
        internal static void CopyAttributes(XmlNode sourceNode, XmlNode destinationNode)
        {
            // A null or attribute-less source, or a null destination, leaves the destination
            // untouched.
            if (sourceNode == null)
            {
                return;
            }

            if (sourceNode.Attributes == null)
            {
                return;
            }

            if (sourceNode.Attributes.Count <= 0)
            {
                return;
            }

            if (destinationNode == null)
            {
                return;
            }

            //Create missing attributes first
            foreach (XmlAttribute attrib in sourceNode.Attributes)
            {
                try
                {
                    // Errors are caught per attribute, so one bad attribute does not stop the
                    // rest.
                    AppendAttribute(destinationNode, attrib.LocalName, attrib.Value);
                }
                catch { }
            }

            //Now copy values
            foreach (XmlAttribute attrib in sourceNode.Attributes)
            {
                try
                {
                    // Looked up by local name, matching the name used when appending.
                    destinationNode.Attributes[attrib.LocalName].Value = attrib.Value;
                }
                catch { }
            }
        }

        /// <summary>
        /// Copies child nodes from a source node to a destination node...
        /// </summary>
        internal static void CopyChildNodes(XmlNode destinationNode, XmlNode sourceNode)
        {
            // Note the argument order: destination first, then source.
            string destinationNodeInnerXml = destinationNode.InnerXml;
            string sourceNodeInnerXml = sourceNode.InnerXml;

            destinationNodeInnerXml = destinationNodeInnerXml + sourceNodeInnerXml;

            // Setting InnerXml rebuilds all children from text. References to the destination's
            // old child nodes no longer point into the document.
            destinationNode.InnerXml = destinationNodeInnerXml;
        }
  
        /// <summary>
        /// Create a child node from a parent node.
        /// </summary>
        internal static XmlNode CreateChildNode(XmlNode parentNode, string childNodeName)
        {
            // Appends by default. Pass false to the three-argument overload to prepend.
            return (CreateChildNode(parentNode, childNodeName, true));
        }

        /// <summary>
        /// Create a child node from a parent node.
        /// </summary>
        internal static XmlNode CreateChildNode(XmlDocument xmldoc, string childNodeName)
        {
            return (CreateChildNode(xmldoc, childNodeName, true));
        }

        internal static XmlNode CreateChildNode(XmlDocument xmldoc, string childNodeName, bool append)
        {
            // A document's own OwnerDocument is null, so children are added under the root element
            // instead.
            XmlNode parentNode = xmldoc.DocumentElement;
            // A document with no root element yields null.
            if (parentNode == null)
            {
                return null;
            }

            return (CreateChildNode(parentNode, childNodeName, append));
        }
        /// <summary>
        /// Create a child node from a parent node.
        /// </summary>
        internal static XmlNode CreateChildNode(XmlNode parentNode, string childNodeName, bool append)
        {
            try
            {
                XmlNode childNode = parentNode.OwnerDocument.CreateElement(childNodeName);
                if (append)
                {
                    return (parentNode.AppendChild(childNode));
                }

                return (parentNode.PrependChild(childNode));
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }

        /// <summary>
        /// Gets the InnerText of a node from an Xpath...
        /// </summary>
        internal static string GetInnerText(XmlDocument xmldoc, string xpath)
        {
            string innerText = "";

            try
            {
                XmlNode node = null;
                node = xmldoc.SelectSingleNode(xpath);
                if (node == null)
                {
                    return "";
                }

                // A missing node and an XPath error both give "", which cannot be told apart from
                // empty text.
                innerText = node.InnerText;
            }
            catch
            {
            }

            return innerText;
        }

        /// <summary>
        /// Gets the InnerText of a node from an Xpath...
        /// </summary>
        internal static string GetInnerText(XmlNode parentNode, string xpath)
        {
            string innerText = "";
            try
            {
                XmlNode node = parentNode.SelectSingleNode(xpath);
                if (node == null)
                {
                    return "";
                }

                innerText = node.InnerText;
            }
            catch
            {
            }

            return innerText;
        }

        /// <summary>
        /// Sets the InnerText of a node from an Xpath...
        /// </summary>
        internal static void SetInnerText(XmlDocument xmldoc, string xpath, string text)
        {
            try
            {
                XmlNode node = null;
                node = xmldoc.SelectSingleNode(xpath);
                if (node == null)
                {
                    // A missing node is silently skipped.
                    return;
                }

                // Replaces all children of the node with a single text node.
                node.InnerText = text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the InnerText of a node from an Xpath...
        /// </summary>
        internal static void SetInnerText(XmlNode parentNode, string xpath, string text)
        {
            try
            {
                XmlNode node = parentNode.SelectSingleNode(xpath);
                if (node == null)
                {
                    return;
                }

                node.InnerText = text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the InnerText of a node...
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="text"></param>
        internal static void SetInnerText(XmlNode parentNode, string text)
        {
            try
            {
                // Replaces all children of parentNode with a single text node.
                parentNode.InnerText = text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses an Attribute value to Bool...
        /// </summary>
        internal static bool GetAttributeBoolValue(XmlNode parentNode, string attribute_name, bool default_value)
        {
            bool value = default_value;

            try
            {
                string svalue = GetAttributeValue(parentNode, attribute_name);
                // bool.Parse accepts "true" or "false" in any case. A missing attribute yields "",
                // which fails to parse and so keeps default_value.
                value = bool.Parse(svalue);
            }
            catch
            {
            }

            return value;
        }

        /// <summary>
        /// Parses an Attribute value to double...
        /// </summary>
        internal static double GetAttributeValueAsDouble(XmlDocument doc, string xpath, string attribute_name, double default_value)
        {
            double value = default_value;

            try
            {
                string svalue = GetAttributeValue(doc, xpath, attribute_name);
                // A missing attribute or a value that does not parse keeps default_value. The
                // value is read with a period as its decimal separator, whatever the culture.
                value = double.Parse(svalue, CultureInfo.InvariantCulture);
            }
            catch
            {
            }

            return value;
        }

        /// <summary>
        /// Gets the value of an attribute...
        /// </summary>
        /// <param name="parent">
        /// Parent node containing attribute...
        /// </param>
        /// <param name="xpath">
        /// xpath...
        /// </param>
        /// <param name="attribute_name">
        /// Attribute to get...
        /// </param>
        internal static string GetAttributeValue(XmlNode parentNode, string attribute_name)
        {
            // "." selects parentNode itself.
            return (GetAttributeValue(parentNode, ".", attribute_name));
        }

        internal static string GetAttributeValue(XmlDocument xmldoc, string xpath, string attribute_name)
        {
            string attribValue = "";

            try
            {
                XmlNode node = null;
                node = xmldoc.SelectSingleNode(xpath);
                if (node == null)
                {
                    return "";
                }

                XmlAttribute attrib = null;
                // Non-element nodes have null Attributes. The exception that follows is caught and
                // "" is returned.
                attrib = node.Attributes[attribute_name];
                if (attrib == null)
                {
                    return "";
                }

                attribValue = attrib.Value;
            }
            catch
            {
            }

            return attribValue;
        }

        internal static string GetAttributeValue(XmlNode parentNode, string xpath, string attribute_name)
        {
            string attribValue = "";

            try
            {
                XmlNode node = null;
                node = parentNode.SelectSingleNode(xpath);
                if (node == null)
                {
                    return "";
                }

                XmlAttribute attrib = null;
                attrib = node.Attributes[attribute_name];
                if (attrib == null)
                {
                    return "";
                }

                attribValue = attrib.Value;
            }
            catch
            {
            }

            return attribValue;
        }

        /// <summary>
        /// Sets the value of a node's attribute...
        /// </summary>
        internal static void SetAttributeValue(XmlNode parentNode, string attribute_name, string attribute_value)
        {
            SetAttributeValue(parentNode, ".", attribute_name, attribute_value);
        }

        internal static void SetAttributeValue(XmlDocument xmldoc, string xpath, string attribute_name, string attribute_value)
        {
            try
            {
                XmlNode node = null;
                node = xmldoc.SelectSingleNode(xpath);
                if (node == null)
                {
                    return;
                }

                XmlAttribute attrib = null;
                attrib = node.Attributes[attribute_name];
                // Only existing attributes are changed. A missing one is not created;
                // AppendAttribute does that.
                if (attrib == null)
                {
                    return;
                }

                attrib.Value = attribute_value;
            }
            catch
            {
            }
        }

        internal static void SetAttributeValue(XmlNode parentNode, string xpath, string attribute_name, string attribute_value)
        {
            try
            {
                XmlNode node = null;
                node = parentNode.SelectSingleNode(xpath);
                if (node == null)
                {
                    return;
                }

                XmlAttribute attrib = null;
                attrib = node.Attributes[attribute_name];
                if (attrib == null)
                {
                    return;
                }

                attrib.Value = attribute_value;
            }
            catch
            {
            }
        }
        #endregion
    }
}
