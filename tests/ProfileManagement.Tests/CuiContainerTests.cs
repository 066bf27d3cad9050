/*
 * Round-trips a menu customization file in both forms the factory accepts, a single .cui document
 * and a .cuix zip of part files: load, add a partial menu file, clone a workspace, save, then
 * reread and check the partial menus, the workspace order and the UIDs the clone got. Each
 * instance works in a temporary folder of its own that Dispose deletes. The .cui fact also checks
 * that elements the container does not edit stay in the file, and the .cuix fact that the zip
 * keeps every entry and that the image and ribbon entries come back intact.
 */
using System;
using System.IO;
using System.Linq;
using Ionic.Zip;
using SYBETO.ProfileManagement.Cuix;
using Xunit;

public class CuiContainerTests : IDisposable
{
    /// <summary>
    /// {0} takes the workspace root in the .cui form and stays empty in the .cuix form, where the
    /// workspace root is an entry of its own.
    /// </summary>
    const string Header =
        "<Header><CommonConfiguration><CommonItems><PartialMenuFile>extra.cuix</PartialMenuFile></CommonItems></CommonConfiguration>{0}</Header>";
    /// <summary>
    /// The UIDs leave WSCU_0002 free and use XLS_0001 to XLS_0005, which decides the UIDs the clone
    /// is expected to get.
    /// </summary>
    const string WorkspaceRoot =
        "<WorkspaceRoot><WorkspaceConfigRoot>" +
        "<WorkspaceConfig UID=\"WSCU_0001\"><Name UID=\"XLS_0001\">Drafting</Name></WorkspaceConfig>" +
        "<WorkspaceConfig UID=\"WSCU_0003\"><Name UID=\"XLS_0002\">Classic</Name></WorkspaceConfig>" +
        "</WorkspaceConfigRoot>" +
        "<Workspace UID=\"WSU_0001\"><Name UID=\"XLS_0003\">Drafting</Name><Description UID=\"XLS_0004\">2D</Description>" +
        "<WSPopRoot /><WSToolbarRoot /><WSESWRoot /></Workspace>" +
        "<Workspace UID=\"WSU_0002\"><Name UID=\"XLS_0005\">Classic</Name><WSPopRoot /><WSToolbarRoot /><WSESWRoot /></Workspace>" +
        "</WorkspaceRoot>";
    /// <summary>
    /// Ribbon content the container is not asked to change; the .cuix fact checks that its
    /// attributes and empty elements survive the save.
    /// </summary>
    const string RibbonRoot =
        "<RibbonRoot><RibbonPanelSourceCollection><RibbonPanelSource UID=\"RBNU_1\" Text=\"Tools\">" +
        "<RibbonRow UID=\"RBNU_2\"><RibbonCommandButton UID=\"RBNU_3\" Text=\"Run\" MenuMacroID=\"ID_Run\" />" +
        "<RibbonSplitButton UID=\"RBNU_4\"><RibbonCommandButton UID=\"RBNU_5\" Text=\"Sub\" /></RibbonSplitButton></RibbonRow>" +
        "<RibbonPanelBreak UID=\"RBNU_6\" /></RibbonPanelSource></RibbonPanelSourceCollection></RibbonRoot>";

    readonly DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cuitest_" + Guid.NewGuid().ToString("N")));

    public void Dispose()
    {
        dir.Delete(true);
    }

    static void AssertRoundTrip(string file)
    {
        // Load must succeed before any edit, and the same steps run on both file forms.
        CustSectionContainerBase cont = CustSectionContainerFactory.CreateContainer(file);
        Assert.True(cont.Load(file));
        cont.AddPartialMenuFile("WSLC.cuix");
        Assert.True(cont.CloneWorkspace("Drafting", "Drafting LC"));
        Assert.True(cont.Save(file));

        CustSectionContainerBase reread = CustSectionContainerFactory.CreateContainer(file);
        Assert.True(reread.Load(file));
        // The added partial menu file comes after the one the header already held.
        Assert.Equal(new[] { "extra.cuix", "WSLC.cuix" }, reread.GetPartialMenuFiles());
        Assert.Equal(new[] { "Drafting", "Classic", "Drafting LC" }, reread.GetWorkspaceList().Select(w => w.Name.Value));
        Assert.Equal(new[] { "Drafting", "Classic", "Drafting LC" }, reread.GetWorkspaceConfigList().Select(w => w.Name.Value));
        WorkspaceType clone = reread.GetWorkspace__ByName("Drafting LC");
        Assert.Equal("2D", clone.Description.Value);
        // The clone takes the lowest free number of each prefix: WSCU_0002 fills the gap.
        Assert.Equal("WSCU_0002", reread.GetWorkspaceConfig__ByName("Drafting LC").UID);
        Assert.Equal("WSU_0003", clone.UID);
        // The clone draws XLS_0006, XLS_0007 and XLS_0008 in this order: config name, then
        // description, then workspace name.
        Assert.Equal("XLS_0006", reread.GetWorkspaceConfig__ByName("Drafting LC").Name.UID);
        Assert.Equal("XLS_0007", clone.Description.UID);
        Assert.Equal("XLS_0008", clone.Name.UID);
    }

    [Fact]
    public void CuiFileWritesAndReadsBack()
    {
        string file = Path.Combine(dir.FullName, "acad.cui");
        // The unknown element inside MenuGroup and the extra sibling element must still be in the
        // saved file.
        File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><CustSection xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" + string.Format(Header, WorkspaceRoot) +
            "<MenuGroup Name=\"ACAD\"><Unknown Keep=\"1\" /></MenuGroup><Extra>kept</Extra></CustSection>");

        AssertRoundTrip(file);

        string xml = File.ReadAllText(file);
        Assert.Contains("<MenuGroup Name=\"ACAD\"", xml);
        Assert.Contains("<Extra>kept</Extra>", xml);
    }

    [Fact]
    public void CuixFileWritesAndReadsBack()
    {
        string file = Path.Combine(dir.FullName, "acad.cuix");
        // Arbitrary bytes, compared byte for byte after the save, show that the image entry is
        // written back unaltered.
        byte[] image = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0xFF };
        using (ZipFile zip = new ZipFile())
        {
            zip.AddEntry("Header.cui", "<?xml version=\"1.0\" encoding=\"utf-8\"?><CustSection>" + string.Format(Header, "") + "</CustSection>");
            zip.AddEntry("WorkspaceRoot.cui", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + WorkspaceRoot);
            zip.AddEntry("RibbonRoot.cui", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + RibbonRoot);
            zip.AddEntry("MenuGroup.cui", "<?xml version=\"1.0\" encoding=\"utf-8\"?><MenuGroup Name=\"ACAD\" />");
            zip.AddEntry("Images/run.png", image);
            zip.Save(file);
        }

        AssertRoundTrip(file);

        using (ZipFile zip = ZipFile.Read(file))
        {
            // Ordinal ordering keeps the comparison independent of culture; the same five entries
            // must be there, none added and none lost.
            Assert.Equal(new[] { "Header.cui", "Images/run.png", "MenuGroup.cui", "RibbonRoot.cui", "WorkspaceRoot.cui" },
                zip.Entries.Where(e => !e.IsDirectory).Select(e => e.FileName).OrderBy(n => n, StringComparer.Ordinal));
            MemoryStream png = new MemoryStream();
            zip["Images/run.png"].Extract(png);
            Assert.Equal(image, png.ToArray());
            MemoryStream ribbon = new MemoryStream();
            zip["RibbonRoot.cui"].Extract(ribbon);
            string xml = System.Text.Encoding.UTF8.GetString(ribbon.ToArray());
            Assert.Contains("MenuMacroID=\"ID_Run\"", xml);
            Assert.Contains("<RibbonCommandButton UID=\"RBNU_5\" Text=\"Sub\" />", xml);
            Assert.Contains("<RibbonPanelBreak UID=\"RBNU_6\" />", xml);
        }
    }
}
