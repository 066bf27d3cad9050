/*
 * Fills a ContainerUid from a document's UID attributes and checks which numbers it hands out for
 * its own prefix.
 */
using System.Xml;
using SYBETO.ProfileManagement.Cuix;
using Xunit;

public class ContainerUidTests
{
    [Fact]
    public void GeneratesLowestFreeNumberOfItsOwnPrefix()
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml("<R><A UID=\"WSU_0001\" /><B UID=\"WSU_0002\"><C UID=\"WSU_0004\" /></B>" +
                    "<D UID=\"WSCU_0003\" /><E UID=\"WSU_ABC\" /></R>");
        ContainerUid uid = new ContainerUid("WSU_", '0', 4);
        uid.UpdateUidLists(doc);

        // WSU_0001, WSU_0002 and WSU_0004 are taken, WSCU_0003 has another prefix and WSU_ABC no
        // number, so 0003 is the lowest free number and, once it is given out, 0005 the next.
        Assert.Equal("WSU_0003", uid.GenerateUid());
        Assert.Equal("WSU_0005", uid.GenerateUid());
    }
}
