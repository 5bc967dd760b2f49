// Part of the replacement for the ONVIF client library the program was written against,
// written from the program's callers and the public ONVIF specification.
// WS-BaseNotification (wsnt) filter and WS-Topics (wstop) topic-set types used by ONVIF.
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace ONVIF.WS_Notification
{
    [XmlType(Namespace = Ns.wsnt)]
    public class FilterType
    {
        [XmlElement(Namespace = Ns.wsnt)] public TopicExpressionType TopicExpression { get; set; }
    }

    // Mixed content: the expression is the element's text; its prefixes are declared on the
    // element from NSList.
    [XmlType(Namespace = Ns.wsnt)]
    public class TopicExpressionType
    {
        [XmlText] public string Expression { get; set; }
        [XmlAttribute] public string Dialect { get; set; }
        [XmlIgnore] public List<Def_Namespace> NSList { get; set; }

        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces Xmlns
        {
            get
            {
                var ns = new XmlSerializerNamespaces();
                if (NSList != null)
                {
                    foreach (var d in NSList)
                    {
                        ns.Add(d.Prefix, d.Namespace);
                    }
                }
                return ns;
            }
            set
            {
                NSList = new List<Def_Namespace>();
                if (value != null)
                {
                    foreach (var q in value.ToArray())
                    {
                        NSList.Add(new Def_Namespace(q.Name, q.Namespace));
                    }
                }
            }
        }
    }

    /// <summary>A namespace prefix declared on a topic expression.</summary>
    public class Def_Namespace
    {
        public Def_Namespace(string prefix, string ns)
        {
            Prefix = prefix;
            Namespace = ns;
        }

        public string Prefix { get; private set; }
        public string Namespace { get; private set; }
    }

    // The device's topic tree: one element per root topic.
    [XmlType(Namespace = Ns.wstop)]
    public class TopicSetType
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }
}
