using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;

/// <summary>
/// The pages of a report as PrintDocument.Print hands them to a preview's print controller, but at a printer's
/// 300 dpi: A4 with 1-inch margins. (Mono's Print itself needs an installed printer for the paper size, which a
/// test machine need not have.) Shared by the SYBETO.UI.Manager and SYBETO.UI.Pzv report tests.
/// </summary>
static class ReportPages
{
    public static List<Bitmap> Print(PrintDocument document)
    {
        document.PrintController = new PreviewPrintController();
        Func<string, EventArgs, object> call = (name, e) => typeof(PrintDocument)
            .GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(document, new object[] { e });
        call("OnBeginPrint", new PrintEventArgs());
        List<Bitmap> pages = new List<Bitmap>();
        PrintPageEventArgs page;
        do
        {
            Bitmap image = new Bitmap(2481, 3507);
            image.SetResolution(300, 300);
            pages.Add(image);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                page = new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null);
                call("OnPrintPage", page);
            }
        } while (page.HasMorePages);
        return pages;
    }
}
