/*
 * Parses an AutoCAD slide file into line and polygon drawing objects and paints them, scaled to
 * fit, onto a caller-supplied Image. The constructor fixes the call order: ReadSLDFile fills
 * drawingList and the header size, RecalculateGfxSize may shift the shapes and shrink that size to
 * their bounds, RecalculateScale derives the fit factor, and Draw paints after the image is
 * cleared to the background color. Y values are stored negated, and Draw moves the origin to the
 * bottom of the image. colorIndex is shared state, so each shape takes the color of the latest
 * color record.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrawingObject = ExplorerControls.CsDrawingObject;
using DrawObjLine = ExplorerControls.CsDrawObjLine;
using DrawObjPolygon = ExplorerControls.CsDrawObjPolygon;
namespace ExplorerControls
{
	public class ImageSLD
	{
		/// <summary>
		/// Holds line objects (shapeType 1) and polygon objects (shapeType 2) in file order.
		/// </summary>
		private ArrayList drawingList;
		private FileStream fileStream;
		private BinaryReader reader;
		/// <summary>
		/// Slide extent from the header, later possibly replaced by the shapes' bounding box.
		/// </summary>
		private ushort gfxWidth = 0;
		private ushort gfxHeight = 0;
		private ushort colorIndex = 0;
		/// <summary>
		/// Target image size; these defaults apply only until RecalculateScale runs.
		/// </summary>
		private int imgWidth = 96;
		private int imgHeight = 96;
		private double scaleX = 1.0, scaleY = 1.0;
		/// <summary>
		/// The smaller of scaleX and scaleY, so the drawing fits both axes and keeps its aspect
		/// ratio.
		/// </summary>
		private double mainScale = 1.0;
		/// <summary>
		/// Nothing is drawn when reading fails or img is null.
		/// </summary>
		public ImageSLD(ref string sldFile, ref Image img, ref Color col)
		{
			if (ReadSLDFile(ref sldFile) && img != null)
			{
				RecalculateGfxSize();
				RecalculateScale(img.Width, img.Height);
				Graphics g = Graphics.FromImage(img);
				g.FillRectangle(new SolidBrush(col), 0, 0, img.Width, img.Height);
				Draw(ref g, ref col);
			}
		}
		/// <summary>
		/// Returns retValue, which becomes true once the first record is handled; every error path
		/// shows a message box and returns retValue unchanged, so it can still be true if records
		/// were read before the failure.
		/// </summary>
		public bool ReadSLDFile(ref string sldFile)
		{
			ushort hiByte = 0, lowByte = 0;
			bool retValue = false;
			bool bHighByteFirst = true;
			ushort i, lastX = 0, lastY = 0;
			ushort x1, y1, x2, y2;
			try
			{
				this.drawingList = (new ArrayList());
				this.fileStream = (new FileStream(sldFile, FileMode.Open, FileAccess.Read));
				this.reader = (new BinaryReader(this.fileStream));
				// A binary, case-sensitive match on the first 13 characters decides whether the
				// file is accepted.
				string strVersion = new string(this.reader.ReadChars(13));
				if (Operators.CompareString(strVersion, "AutoCAD Slide", false) != 0)
				{
					MessageBox.Show(sldFile + " is not a valid AutoCAD Slide file!");
					return retValue;
				}
				// Skips six bytes; i only counts them.
				i = 14;
				do
				{
					this.reader.ReadByte();
					i = (ushort)(i + 1);
				} while (i <= 19);
				// ReadUInt16 is always little-endian, whatever the byte-order test below finds.
				this.gfxWidth = this.reader.ReadUInt16();
				this.gfxHeight = this.reader.ReadUInt16();
				i = 24;
				do
				{
					this.reader.ReadByte();
					i = (ushort)(i + 1);
				} while (i <= 29);
				hiByte = this.reader.ReadByte();
				lowByte = this.reader.ReadByte();
				// The test word arrives as 0x34 then 0x12, meaning the low byte comes first in the
				// file, so read2Bytes swaps its order.
				if (hiByte == 0x34 & lowByte == 0x12)
					bHighByteFirst = false;
				// The loop stops after handling the record whose word is FC 00; the first check
				// uses the test word, which cannot match.
				while (!(hiByte == 0xFC & lowByte == 0x00))
				{
					this.read2Bytes(ref this.reader, bHighByteFirst, ref hiByte, ref lowByte);
					// A word whose high byte is at most 0x7F is itself x1, followed by y1, x2, y2;
					// for example, hi 0x01 and lo 0x2C give x1 = 300.
					if (hiByte <= 0x7F)
					{/* Line Vector */
						x1 = Convert.ToUInt16((hiByte << 8) + lowByte);
						this.read2Bytes(ref this.reader, bHighByteFirst, ref hiByte, ref lowByte);
						y1 = Convert.ToUInt16((hiByte << 8) + lowByte);
						this.read2Bytes(ref this.reader, bHighByteFirst, ref hiByte, ref lowByte);
						x2 = Convert.ToUInt16((hiByte << 8) + lowByte);
						this.read2Bytes(ref this.reader, bHighByteFirst, ref hiByte, ref lowByte);
						y2 = Convert.ToUInt16((hiByte << 8) + lowByte);
						lastX = x1;
						lastY = y1;
						this.LineModule(x1, y1, x2, y2);
					}
					else if (hiByte == 0xFB)
					{/* To Vector */
						sbyte dx, dy;
						if (lowByte < 0x80)
						{
							dx = Convert.ToSByte(lowByte);
						}
						else
						{
							dx = Convert.ToSByte(-Convert.ToSByte(0x100 - lowByte));
						}
						// A negative sum makes Convert.ToUInt16 throw OverflowException, which the
						// general catch reports.
						x1 = Convert.ToUInt16(lastX + dx);
						dy = this.reader.ReadSByte();
						y1 = Convert.ToUInt16(lastY + dy);
						dx = this.reader.ReadSByte();
						x2 = Convert.ToUInt16(lastX + dx);
						dy = this.reader.ReadSByte();
						y2 = Convert.ToUInt16(lastY + dy);
						lastX = x1;
						lastY = y1;
						this.LineModule(x1, y1, x2, y2);
					}
					else if (hiByte == 0xFD)
					{/* Polygon */
						x1 = 0;
						y1 = 0;
						this.read2Bytes(ref this.reader, bHighByteFirst, ref hiByte, ref lowByte);
						x1 = Convert.ToUInt16((hiByte << 8) + lowByte);
						this.read2Bytes(ref this.reader, bHighByteFirst, ref hiByte, ref lowByte);
						y1 = Convert.ToUInt16((hiByte << 8) + lowByte);
						if (y1 >= 0x8000)
						{
							ArrayList pointList = new ArrayList();
							i = x1;
							for (int j = 0; j < i; j++)
							{
								this.read2Bytes(ref this.reader, bHighByteFirst, ref hiByte, ref lowByte);
								if (hiByte != 0xFD)
								{
									MessageBox.Show("An error occured while reading the SLD file");
									return retValue;
								}
								this.read2Bytes(ref this.reader, bHighByteFirst, ref hiByte, ref lowByte);
								x1 = Convert.ToUInt16((hiByte << 8) + lowByte);
								this.read2Bytes(ref this.reader, bHighByteFirst, ref hiByte, ref lowByte);
								y1 = Convert.ToUInt16((hiByte << 8) + lowByte);
								if (y1 < 0x8000)
								{
									// Polygon Y is negated here, while line Y is negated in
									// LineModule.
									pointList.Add(new Point(Convert.ToInt32(x1), Convert.ToInt32(0 - y1)));
								}
							}
							this.PolygonModule(ref pointList);
						}
					}
					else if (hiByte == 0xFE)
					{/* Offset Vector */
						sbyte dx, dy;
						if (lowByte < 0x80)
						{
							dx = Convert.ToSByte(lowByte);
						}
						else
						{
							dx = Convert.ToSByte(-Convert.ToSByte(0x100 - lowByte));
						}
						x2 = Convert.ToUInt16(lastX + dx);
						dy = this.reader.ReadSByte();
						y2 = Convert.ToUInt16(lastY + dy);
						x1 = lastX;
						y1 = lastY;
						lastX = x2;
						lastY = y2;
						this.LineModule(x1, y1, x2, y2);
					}
					else if (hiByte == 0xFF)
					{/* Color */
						// Applies to every shape read after this record, as an index into
						// CsDrawColorTable.drawColor.
						this.colorIndex = lowByte;
					}
					// Set after every record, including the end record.
					retValue = true;
				}
			}
			catch (FileNotFoundException ex)
			{
				FileNotFoundException e = ex;
				MessageBox.Show(e.FileName.ToString() + " cannot be found");
				return retValue;
			}
			catch (Exception)
			{
				MessageBox.Show("An error occured while opening the SLD file");
				return retValue;
			}
			// The streams are closed only on this normal exit.
			this.reader.Close();
			this.fileStream.Close();
			return retValue;
		}
		/// <summary>
		/// Returns the word in logical high/low order whatever the file's order; with
		/// bHighByteFirst false, file bytes 0x2C 0x01 give hi 0x01 and lo 0x2C.
		/// </summary>
		private void read2Bytes(ref BinaryReader reader, bool bHighByteFirst, ref ushort hiByte, ref ushort lowByte)
		{
			hiByte = (ushort)0;
			lowByte = (ushort)0;
			if (bHighByteFirst)
			{
				hiByte = reader.ReadByte();
				lowByte = reader.ReadByte();
			}
			else
			{
				lowByte = reader.ReadByte();
				hiByte = reader.ReadByte();
			}
		}
		/// <summary>
		/// Stores Y negated and takes the color at the current colorIndex, with width 1.
		/// </summary>
		private void LineModule(int x1, int y1, int x2, int y2)
		{
			this.drawingList.Add(new DrawObjLine(new Point(x1, 0 - y1), new Point(x2, 0 - y2), CsDrawColorTable.drawColor[colorIndex], 1));
		}
		/// <summary>
		/// The polygon goes into drawingList first and then gets its vertices in read order.
		/// </summary>
		private void PolygonModule(ref ArrayList pointList)
		{
			object obj;
			DrawObjPolygon polygon = new DrawObjPolygon(CsDrawColorTable.drawColor[colorIndex], 1);
			int vertexCount = pointList.Count;
			this.drawingList.Add(polygon);
			for (int i = 0; i < vertexCount; i++)
			{
				polygon.AppendVertex(((obj = pointList[i]) != null) ? ((Point)obj) : default(Point));
			}
		}
		/// <summary>
		/// A zero slide dimension leaves that axis at scale 1; for example, a 96x96 image and a
		/// 480x240 slide give scaleX 0.2, scaleY 0.4 and mainScale 0.2.
		/// </summary>
		public void RecalculateScale(int newWidth, int newHeight)
		{
			this.imgWidth = newWidth;
			this.imgHeight = newHeight;
			this.scaleX = 1.0;
			this.scaleY = 1.0;
			if (this.gfxWidth > 0)
			{
				this.scaleX = (double)Conversion.Int(this.imgWidth) / System.Convert.ToDouble(Conversion.Int(this.gfxWidth));
			}
			if (this.gfxHeight > 0)
			{
				this.scaleY = (double)Conversion.Int(this.imgHeight) / System.Convert.ToDouble(Conversion.Int(this.gfxHeight));
			}
			this.mainScale = System.Math.Min(this.scaleX, this.scaleY);
		}
		/// <summary>
		/// Finds the bounding box of every vertex in slide coordinates, undoing the Y negation. An
		/// empty list changes nothing.
		/// </summary>
		public void RecalculateGfxSize()
		{
			if (this.drawingList.Count > 0)
			{
				ushort left = 65535, rigth = 0, top = 65535, bottom = 0, width = 0, height = 0;
				IEnumerator enumerator = this.drawingList.GetEnumerator();
				while (enumerator.MoveNext())
				{
					DrawingObject shape = (DrawingObject)enumerator.Current;
					if (shape.shapeType == 1)
					{
						DrawObjLine line = (DrawObjLine)shape;
						if ((line.startPoint.X < left))
						{
							left = Convert.ToUInt16(line.startPoint.X);
						}
						if ((line.startPoint.X > rigth))
						{
							rigth = Convert.ToUInt16(line.startPoint.X);
						}
						if ((0 - line.startPoint.Y < top))
						{
							top = Convert.ToUInt16(0 - line.startPoint.Y);
						}
						if ((0 - line.startPoint.Y > bottom))
						{
							bottom = Convert.ToUInt16(0 - line.startPoint.Y);
						}
						if ((line.endPoint.X < left))
						{
							left = Convert.ToUInt16(line.endPoint.X);
						}
						if ((line.endPoint.X > rigth))
						{
							rigth = Convert.ToUInt16(line.endPoint.X);
						}
						if ((0 - line.endPoint.Y < top))
						{
							top = Convert.ToUInt16(0 - line.endPoint.Y);
						}
						if ((0 - line.endPoint.Y > bottom))
						{
							bottom = Convert.ToUInt16(0 - line.endPoint.Y);
						}
					}
					if (shape.shapeType == 2)
					{
						DrawObjPolygon poly = (DrawObjPolygon)shape;
						IEnumerator enumerator2 = poly.listOfVertices.GetEnumerator();
						{
							while (enumerator2.MoveNext())
							{
								object obj = enumerator2.Current;
								Point vertex = ((obj != null) ? ((Point)obj) : default(Point));
								if ((vertex.X < left))
								{
									left = Convert.ToUInt16(vertex.X);
								}
								if ((vertex.X > rigth))
								{
									rigth = Convert.ToUInt16(vertex.X);
								}
								if ((0 - vertex.Y < top))
								{
									top = Convert.ToUInt16(0 - vertex.Y);
								}
								if ((0 - vertex.Y > bottom))
								{
									bottom = Convert.ToUInt16(0 - vertex.Y);
								}
							}
						}
					}
				}
				width = Convert.ToUInt16(rigth - left);
				height = Convert.ToUInt16(bottom - top);
				// If the box is larger than the header size, or under an eighth of it, on either
				// axis, every shape is shifted so the box starts at the origin and the box becomes
				// the new size; for example, x from 100 to 200 in a 1000-wide header gives width
				// 100, and since 1000 > 800 the shapes move left by 100 and gfxWidth becomes 100.
				if (width > this.gfxWidth | this.gfxWidth > 8 * width | height > this.gfxHeight | this.gfxHeight > 8 * height)
				{
					IEnumerator moveEnumerator = this.drawingList.GetEnumerator();
					while (moveEnumerator.MoveNext())
					{
						DrawingObject shape = (DrawingObject)moveEnumerator.Current;
						if (shape.shapeType == 1)
						{
							DrawObjLine line = (DrawObjLine)shape;
							line.startPoint.X -= left;
							// Stored Y is the negated slide Y, so adding top subtracts top from
							// the slide Y.
							line.startPoint.Y += top;
							line.endPoint.X -= left;
							line.endPoint.Y += top;
						}
						if (shape.shapeType == 2)
						{
							DrawObjPolygon poly = (DrawObjPolygon)shape;
							for (int i = 0; i < poly.listOfVertices.Count; i++)
							{
								object obj = poly.listOfVertices[i];
								Point vertex = ((obj != null) ? ((Point)obj) : default(Point));
								vertex.X -= left;
								vertex.Y += top;
								poly.listOfVertices[i] = vertex;
							}
						}
					}
					this.gfxWidth = width;
					this.gfxHeight = height;
				}
			}
		}
		/// <summary>
		/// Shapes whose color matches the background are drawn in black on white and in white
		/// otherwise, so they stay visible.
		/// </summary>
		public void Draw(ref Graphics g, ref Color bgColor)
		{
			Color col = Color.White;
			if (bgColor.ToArgb() == (Color.White).ToArgb())
				col = Color.Black;
			// The origin moves to the bottom row and the drawing is centered along the axis with
			// room to spare; with a 96x96 image, a 480x240 slide and scale 0.2, the else branch
			// translates Y to 96 - 24 - 1 = 71, so the 48-row drawing sits centered vertically.
			if (scaleX > scaleY)
			{
				g.TranslateTransform(((float)(imgWidth - gfxWidth * mainScale) / 2) + 1, imgHeight - 1);
			}
			else
			{
				g.TranslateTransform(1, imgHeight - ((float)(imgHeight - gfxHeight * mainScale) / 2) - 1);
			}
			Pen pen1 = new Pen(Color.White, 3);
			int c = bgColor.ToArgb();
			foreach (DrawingObject shape in this.drawingList)
			{
				switch (shape.shapeType)
				{
					case 1:
						DrawObjLine line = (DrawObjLine)shape;
						if (line.contourColor.ToArgb() == c)
							pen1.Color = col;
						else
							pen1.Color = line.contourColor;
						pen1.Width = (float)line.lineWidth;
						// An image of zero width or height gives mainScale 0, which falls back to
						// 1.
						if (mainScale == 0)
							mainScale = 1.0;
						line.Draw(pen1, g, mainScale);
						break;
					case 2:
						DrawObjPolygon poly = (DrawObjPolygon)shape;
						if (poly.contourColor.ToArgb() == c)
							pen1.Color = col;
						else
							pen1.Color = poly.contourColor;
						pen1.Width = (float)poly.lineWidth;
						if (mainScale == 0)
							mainScale = 1.0;
						poly.Draw(pen1, g, mainScale);
						break;
				}
			}
			// Only the pen is disposed; the Graphics belongs to the caller.
			pen1.Dispose();
		}
	}
}
