/*
 * Tracks matched nodes: query with IsMatched, record with AddMatched, reset with Clear.
 */
using System.Xml.XPath;

namespace elbelia.common.Schematron
{
    public interface IMatchedNodes
    {
        bool IsMatched(XPathNavigator node);
        void AddMatched(XPathNavigator node);
        void Clear();
    }
}
