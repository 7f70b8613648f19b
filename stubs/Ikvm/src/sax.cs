// Stand-in for IKVM's javax.xml.parsers and org.xml.sax: a SAX parser that reads the document with
// System.Xml.XmlReader and reports its elements and text to a DefaultHandler, as far as the project
// calls it.
using System.Xml;

namespace org.xml.sax
{
    public class SAXException : java.lang.Exception
    {
        public SAXException(string message) : base(message)
        {
        }
    }

    public class SAXNotRecognizedException : SAXException
    {
        public SAXNotRecognizedException(string message) : base(message)
        {
        }
    }

    public class SAXNotSupportedException : SAXException
    {
        public SAXNotSupportedException(string message) : base(message)
        {
        }
    }

    /// <summary>An element's attributes; the project reads none of them.</summary>
    public interface Attributes
    {
    }
}

namespace org.xml.sax.helpers
{
    /// <summary>Receives the parser's events; each does nothing until overridden.</summary>
    public class DefaultHandler
    {
        public virtual void startElement(string uri, string localName, string qName, Attributes attributes)
        {
        }

        public virtual void endElement(string uri, string localName, string qName)
        {
        }

        public virtual void characters(char[] ch, int start, int length)
        {
        }
    }
}

namespace javax.xml.parsers
{
    using java.io;
    using org.xml.sax;
    using org.xml.sax.helpers;

    public class ParserConfigurationException : java.lang.Exception
    {
    }

    public class SAXParserFactory
    {
        public static SAXParserFactory newInstance()
        {
            return new SAXParserFactory();
        }

        /// <summary>The parser never validates against a DTD.</summary>
        public void setValidating(bool validating)
        {
        }

        /// <summary>
        /// The parser never loads external entities, an external DTD or XInclude documents, so the
        /// features that turn them off are already in force; others are not known.
        /// </summary>
        public void setFeature(string name, bool value)
        {
            if (value || !name.Contains("external") && !name.Contains("load-external-dtd"))
                throw new SAXNotSupportedException(name);
        }

        public void setXIncludeAware(bool aware)
        {
        }

        public SAXParser newSAXParser()
        {
            return new SAXParser();
        }
    }

    public class SAXParser
    {
        public void parse(InputStream input, DefaultHandler handler)
        {
            parse(input, handler, null);
        }

        /// <summary>
        /// Reports each element's start, its text and its end to the handler. The DTD is skipped,
        /// so systemId, which it is resolved against, isn't needed.
        /// </summary>
        public void parse(InputStream input, DefaultHandler handler, string systemId)
        {
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            try
            {
                using (var reader = XmlReader.Create(input.Stream, settings))
                {
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                bool empty = reader.IsEmptyElement;
                                string uri = reader.NamespaceURI, localName = reader.LocalName, qName = reader.Name;
                                handler.startElement(uri, localName, qName, new AttributeList());
                                if (empty)
                                    handler.endElement(uri, localName, qName);
                                break;
                            case XmlNodeType.EndElement:
                                handler.endElement(reader.NamespaceURI, reader.LocalName, reader.Name);
                                break;
                            case XmlNodeType.Text:
                            case XmlNodeType.CDATA:
                            case XmlNodeType.Whitespace:
                            case XmlNodeType.SignificantWhitespace:
                                var text = reader.Value.ToCharArray();
                                handler.characters(text, 0, text.Length);
                                break;
                        }
                    }
                }
            }
            catch (XmlException e)
            {
                throw new SAXException(e.Message);
            }
        }

        private class AttributeList : Attributes
        {
        }
    }
}

namespace com.sun.org.apache.xerces.@internal.jaxp
{
    /// <summary>The JDK's own SAX parser factory: the one that SAXParserFactory.newInstance gives.</summary>
    public class SAXParserFactoryImpl : javax.xml.parsers.SAXParserFactory
    {
    }
}
