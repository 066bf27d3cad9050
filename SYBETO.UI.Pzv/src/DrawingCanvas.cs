using System;
using System.IO;
using System.Text;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// The preview canvas of SYBETO.UI.Manager (slide, drawing and image files), plus the empty
    /// slide the data explorer shows for symbols without a preview file.
    /// </summary>
    public class DrawingCanvas : SYBETO.UI.Manager.DrawingCanvas
    {
        /// <summary>
        /// Schreibt ein leeres AutoCAD-Dia (Kopf und Dateiende-Satz)
        /// </summary>
        internal static void CreateSldFile(string sldFile)
        {
            using (BinaryWriter writer = new BinaryWriter(new FileStream(sldFile, FileMode.Create, FileAccess.Write)))
            {
                writer.Write(Encoding.ASCII.GetBytes("AutoCAD Slide\r\n\x1a\0"));
                writer.Write((byte)0x56);               // Typ
                writer.Write((byte)2);                  // Version
                writer.Write((UInt16)1000);             // Breite
                writer.Write((UInt16)1000);             // Höhe
                writer.Write((Int32)10000000);          // Seitenverhältnis * 10.000.000
                writer.Write((UInt16)2);                // Füllung
                writer.Write((UInt16)0x1234);           // Kennung, niederwertiges Byte zuerst
                writer.Write((UInt16)0xFC00);           // Dateiende
            }
        }
    }
}
