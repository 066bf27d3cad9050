using System.Collections.Generic;
using System.Xml;

namespace SYBETO.ProfileManagement.Cuix
{
    /// <summary>
    /// The public members of an id generator for one UID prefix.
    /// </summary>
    public interface IContainerUid
    {
        string Prefix { get; }
        char FillElement { get; }
        int DigitCount { get; }

        void UpdateUidLists(XmlDocument xDoc);
        void UpdateUidLists(IList<XmlDocument> xDocs);
        string GenerateUid();
    }
}
