/*
 * Shows a preview that is either a raster image or a vector drawing, and lets the user pan and
 * zoom it with the mouse. ReadImgFile and ReadDwgFile fill bmpImage. ReadSldFile decodes a binary
 * slide file into line and polygon objects in drawingList. Draw renders bmpImage when present,
 * otherwise the list. gfxWidth/gfxHeight hold the drawing size, and RecalculateScale fits
 * mainScale to the control. The mouse handlers change mainScale, offsetX/offsetY and the live drag
 * delta, which Draw adds to its translation. OnPaintBackground fills bgColor and then calls Draw.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ExplorerControls;

namespace SYBETO.UI.Manager
{
	public class DrawingCanvas : PictureBox
	{
		private int lastMouseX;
		private int lastMouseY;
		/// <summary>
		/// Drag distance since the left button went down. It is added on top of offsetX/offsetY
		/// while dragging and folded into them on release.
		/// </summary>
		private int deltaMouseX;
		private int deltaMouseY;
		private bool bLeftMouse;
		private bool bRightMouse;
		/// <summary>
		/// Accumulated pan in pixels, reset to zero by RecalculateScale. offsetY counts upward
		/// because Draw subtracts it.
		/// </summary>
		private float offsetX;
		private float offsetY;

        private ArrayList drawingList;
		private FileStream fileStream;
		private BinaryReader reader;

		private UInt16	gfxWidth;
		private UInt16	gfxHeight;
		/// <summary>
		/// Set by 0xFF slide records; it indexes CsDrawColorTable.drawColor for every object
		/// created afterwards.
		/// </summary>
		private UInt16	colorIndex;

		private double scaleX = 1.0;
		private double scaleY = 1.0;
		/// <summary>
		/// Screen pixels per drawing unit. RecalculateScale sets it to the smaller of scaleX and
		/// scaleY, and mouse zooming clamps it to 0.0001..1000.
		/// </summary>
		internal double mainScale = 1.0;

		internal Color bgColor = Color.Black;

		/// <summary>
		/// When non-null it takes priority over drawingList in Draw.
		/// </summary>
		private Image bmpImage;

		#region Methods

		public DrawingCanvas()
		{
			drawingList = new ArrayList();

			this.MouseEnter		+= new EventHandler(CsDrawingCanvas_MouseEnter);
			this.MouseLeave		+= new EventHandler(CsDrawingCanvas_MouseLeave);
			this.MouseDown		+= new MouseEventHandler(CsDrawingCanvas_MouseDown);
			this.MouseUp		+= new MouseEventHandler(CsDrawingCanvas_MouseUp);
			this.MouseClick		+= new MouseEventHandler(CsDrawingCanvas_MouseClick);
			this.MouseWheel		+= new MouseEventHandler(CsDrawingCanvas_MouseWheel);
			this.MouseMove		+= new MouseEventHandler(CsDrawingCanvas_MouseMove);
		}

		public void Draw (Graphics g)
		{
			if (bmpImage != null) {
				// Centres the scaled image. Example: a 400-wide control, a 200-wide image and
				// mainScale 1 give an x origin of (400-200)/2 + 1 = 101, plus any pan.
				g.TranslateTransform (
					(float)((Size.Width - (gfxWidth * mainScale)) / 2 + 1 + offsetX + deltaMouseX), 
					(float)((Size.Height - (gfxHeight * mainScale)) / 2 - 1 - offsetY - deltaMouseY));

				g.DrawImage	(bmpImage, 0, 0,	(float)(gfxWidth * mainScale), (float)(gfxHeight * mainScale));	
			} else if (drawingList.Count > 0) {
				Pen				pen				= new Pen (Color.White, 3);
				Color			newWhite		= Color.White;
				CsDrawObjLine	curLine;
				CsDrawObjPolygon curPolygon;
			// Vector Y values are stored negated, so the origin goes to the bottom of the centred
			// area. Example: height 300, drawing 100 at scale 1 gives 300 - 100 - 1 = 199.
			g.TranslateTransform (
					(float)(((Size.Width - (gfxWidth * mainScale)) / 2) + 1 + offsetX + deltaMouseX), 
					(float)(Size.Height - (((Size.Height - (gfxHeight * mainScale))) / 2) - 1 - offsetY - deltaMouseY));

				newWhite = Color.White;
				// A contour colored like the background would be invisible, so it is drawn in
				// newWhite instead: white normally, black on a white background.
				int intBgColor = this.bgColor.ToArgb ();
				if (intBgColor == Color.White.ToArgb ()) {
					newWhite = Color.Black;
				} 
				foreach (CsDrawingObject curDrawingObject in drawingList) {
					switch (curDrawingObject.shapeType) {
						case (Int32)CsDrawingObject.shapeTypeEnum.LINE:
							curLine = (CsDrawObjLine) curDrawingObject;
							if (curLine.contourColor.ToArgb () == intBgColor) {
								pen.Color = newWhite;
							} else {
								pen.Color = curLine.contourColor;
							}
							pen.Width = (float) curLine.lineWidth;
							// mainScale is 0 when the control has zero width or height, because
							// RecalculateScale divides the control size by the drawing size. In
							// that case it is reset to 1 before drawing.
							if (mainScale == 0) {
								mainScale = 1;
							}
							curLine.Draw (pen, g, mainScale);
							break;

						case (Int32)CsDrawingObject.shapeTypeEnum.POLYGON:
							curPolygon = (CsDrawObjPolygon) curDrawingObject;
							if (curPolygon.contourColor.ToArgb () == intBgColor) {
								pen.Color = newWhite;
							} else {
								pen.Color = curPolygon.contourColor;
							}
							pen.Width = (float) curPolygon.lineWidth;
							if (mainScale == 0) {
								mainScale = 1;
							}
							curPolygon.Draw (pen, g, mainScale);
					
							break;
					}
				}
				pen.Dispose ();
			}
		}
		/// <summary>
		/// Drops both sources, so Draw paints only the background until a Read method runs again.
		/// gfxWidth/gfxHeight keep their old values.
		/// </summary>
		public void Clear ()
		{
			drawingList.Clear ();
			bmpImage = null;
		}

		/// <summary>
		/// Fits the drawing into the control and clears panning. Example: a 400x300 control and a
		/// 200x100 drawing give scaleX 2, scaleY 3 and mainScale 2. When the drawing size is zero,
		/// scaleX/scaleY keep their previous values.
		/// </summary>
		public void RecalculateScale ()
		{
			offsetX = 0;
			offsetY = 0;

			if (bmpImage != null) {
				gfxWidth	= (UInt16) bmpImage.Width;
				gfxHeight	= (UInt16) bmpImage.Height;
			}
			if (gfxWidth > 0 && gfxHeight > 0) {
				scaleX = ((double)Size.Width/ (double)gfxWidth);
				scaleY = ((double)Size.Height/ (double)gfxHeight);
			}
			mainScale = Math.Min (scaleX, scaleY);
		}
		/// <summary>
		/// Computes the bounding box of all line endpoints and polygon vertices, with Y negated
		/// back to positive. If the stored size is smaller than the box, or more than 8 times
		/// larger in either axis, every object is shifted so the box minimum sits at the origin,
		/// and the box size is adopted.
		/// </summary>
		public void RecalculateGfxSize ()
		{
			if (drawingList.Count > 0) {
				UInt16				cMinX			= 65535;
				UInt16				cMaxX			= 0;
				UInt16				cMinY			= 65535;
				UInt16				cMaxY			= 0;
				CsDrawingObject		curObject;
				CsDrawObjLine		curLine;
				CsDrawObjPolygon	curPolygon;

				foreach (CsDrawingObject curDrawingObject in drawingList) {
					curObject = curDrawingObject;
					if (curObject.shapeType == (Int32)CsDrawingObject.shapeTypeEnum.LINE) {
						curLine = (CsDrawObjLine) curObject;
						if (curLine.startPoint.X < cMinX) {
							cMinX = (UInt16) curLine.startPoint.X;
						}
						if (curLine.startPoint.X > cMaxX) {
							cMaxX = (UInt16) curLine.startPoint.X;
						}
						if ((-curLine.startPoint.Y) < cMinY) {
							cMinY = (UInt16) (-curLine.startPoint.Y);
						}
						if ((-curLine.startPoint.Y) > cMaxY) {
							cMaxY = (UInt16) (-curLine.startPoint.Y);
						}
						if (curLine.endPoint.X < cMinX) {
							cMinX = (UInt16) curLine.endPoint.X;
						}
						if (curLine.endPoint.X > cMaxX) {
							cMaxX = (UInt16) curLine.endPoint.X;
						}
						if ((-curLine.endPoint.Y) < cMinY) {
							cMinY = (UInt16) (-curLine.endPoint.Y);
						}
						if ((-curLine.endPoint.Y) > cMaxY) {
							cMaxY = (UInt16) (-curLine.endPoint.Y);
						}
					}
					if (curObject.shapeType == (Int32)CsDrawingObject.shapeTypeEnum.POLYGON) {
						curPolygon = (CsDrawObjPolygon) curObject;
						foreach (Point p in curPolygon.listOfVertices) {
							if (p.X < cMinX) {
								cMinX = (UInt16) p.X;
							}
							if (p.X > cMaxX) {
								cMaxX = (UInt16) p.X;
							}
							if ((-p.Y) < cMinY) {
								cMinY = (UInt16) (-p.Y);
							}
							if ((-p.Y) > cMaxY) {
								cMaxY = (UInt16) (-p.Y);
							}
						}
					}	
				}
				// Example: X from 50 to 250 gives width 200. A stored width of 2000 exceeds 8 ×
				// 200 = 1600, so objects move left by 50 and gfxWidth becomes 200.
				UInt16 gfxwidthNew		= (UInt16) (cMaxX - cMinX);
				UInt16 gfxHeightNew		= (UInt16) (cMaxY - cMinY);
				if (	(gfxwidthNew > gfxWidth) || (gfxWidth > (8 * gfxwidthNew))
					||	(gfxHeightNew > gfxHeight) || (gfxHeight > (8 * gfxHeightNew))
					) {
					foreach (CsDrawingObject curDrawingObject in drawingList) {
						if (curDrawingObject.shapeType == (Int32)CsDrawingObject.shapeTypeEnum.LINE) {
							curLine = (CsDrawObjLine) curDrawingObject;
							curLine.startPoint.X	= curLine.startPoint.X - cMinX;
							// Y is stored negated, so adding cMinY moves it toward zero just as
							// subtracting cMinX does for X.
							curLine.startPoint.Y	= curLine.startPoint.Y + cMinY;
							curLine.endPoint.X		= curLine.endPoint.X - cMinX;
							curLine.endPoint.Y		= curLine.endPoint.Y + cMinY;
						}
						if (curDrawingObject.shapeType == (Int32)CsDrawingObject.shapeTypeEnum.POLYGON) {
							curPolygon = (CsDrawObjPolygon) curDrawingObject;
							for (int i = 0; i < curPolygon.listOfVertices.Count; i++) {
								// Point is a value type, so the vertex is copied out, changed and
								// written back; changing p alone would leave the list untouched.
								Point p		= (Point) curPolygon.listOfVertices [i];
								p.X			= p.X - cMinX;
								p.Y			= p.Y + cMinY;
								curPolygon.listOfVertices [i] = p;
							}
						}						
					}
					gfxWidth	= gfxwidthNew;
					gfxHeight	= gfxHeightNew;
					RecalculateScale ();
				}
			}
		}

		/// <summary>
		/// Clears any bitmap and earlier objects, then decodes the file's two-byte records into
		/// drawingList until the 0xFC 00 end record. The high byte selects the record kind: up to
		/// 0x7F a full vector, 0xFB an offset vector, 0xFD a polygon, 0xFE a continuation line,
		/// 0xFF a color. Any exception other than file-not-found ends the method silently and skips
		/// RecalculateGfxSize.
		/// </summary>
		public void ReadSldFile (string sldFile)
		{
			bool bHighByteFirst = true; 
			UInt16 hiByte = 0;
			UInt16 lowByte = 0;

			UInt16 oldX1 = 0;
			UInt16 oldY1 = 0;

			UInt16 x1 = 0;
			UInt16 y1 = 0;
			UInt16 x2 = 0;
			UInt16 y2 = 0;

			try {
				if (bmpImage != null) {
					bmpImage.Dispose ();
					bmpImage = null;
				}
				drawingList.Clear();
				fileStream	= new FileStream (sldFile, FileMode.Open, FileAccess.Read);
				reader		= new BinaryReader(fileStream);
             
				//Read "AutoCAD Slide" (13 bytes)
				string vectSlide = new string(reader.ReadChars(13));
				// A file without the 13-character signature is not read further, so nothing is
				// drawn.
				if (vectSlide != "AutoCAD Slide") return;
				//Read 6 bytes
				for (int i = 14; i <= 19; i++) reader.ReadByte();
				//Read image width and image height (2 times 2 bytes; low byte first )
				gfxWidth = reader.ReadUInt16();
				gfxHeight = reader.ReadUInt16();
				RecalculateScale(); 
				//Read 6 bytes
				for (int i = 24; i <= 29; i++) reader.ReadByte();
				//Read 2 bytes of identification
				hiByte = (UInt16) reader.ReadByte();
				lowByte =  (UInt16) reader.ReadByte();
				if (hiByte == 0x34 && lowByte == 0x12) bHighByteFirst = false; 
             
				while (!(hiByte == 0xFC && lowByte == 0)) {
					Read2Bytes (reader, bHighByteFirst, out hiByte, out lowByte);  

					if (hiByte <= 0x7F) {
						// A full vector has four 16-bit coordinates; the high byte of the first
						// word is the top of x1. Its start point becomes the base for later offset
						// records.
						x1 = (UInt16)((hiByte << 8) + lowByte); 
						Read2Bytes (reader, bHighByteFirst, out hiByte, out lowByte); 
						y1 = (UInt16)((hiByte << 8) + lowByte);
						Read2Bytes (reader, bHighByteFirst, out hiByte, out lowByte); 
						x2 = (UInt16)((hiByte << 8) + lowByte); 
						Read2Bytes (reader, bHighByteFirst, out hiByte, out lowByte); 
						y2 = (UInt16)((hiByte << 8) + lowByte); 
						oldX1 = x1;
						oldY1 = y1;
						LineModule(x1, y1, x2, y2);
					}
					else
						if (hiByte == 0xFB) {  
							x1 = lowByte;
							y1 = (UInt16) reader.ReadByte();
							x2 = (UInt16) reader.ReadByte();
							y2 = (UInt16) reader.ReadByte();
							// Offsets are signed bytes added to the last start point. Example:
							// lowByte 0xFE is -2 as sbyte, so oldX1 100 gives x1 98.
							x1 = (UInt16)((Int16)oldX1 + ((sbyte) x1));
							y1 = (UInt16)((Int16)oldY1 + ((sbyte) y1));
							x2 = (UInt16)((Int16)oldX1 + ((sbyte) x2));
							y2 = (UInt16)((Int16)oldY1 + ((sbyte) y2));
							oldX1 = x1;
							oldY1 = y1;
							LineModule(x1, y1, x2, y2);
						}  
						else  
							if (hiByte == 0xFD) {  
								// The first 0xFD record carries a count and a negative third word.
								// The next count records each carry an x and a y, and only those
								// with non-negative y become vertices. A non-0xFD record inside
								// the run aborts the read with a message. If the first third word
								// is not negative, only its two words are consumed.
								short lenPointList = 0;
								short tempVX;
								Read2Bytes (reader, bHighByteFirst, out hiByte, out lowByte); 
								lenPointList = (short)((hiByte << 8) + lowByte);
								Read2Bytes (reader, bHighByteFirst, out hiByte, out lowByte); 
								tempVX = (short)((hiByte << 8) + lowByte);
								if (tempVX < 0) {
									ArrayList pointList = new ArrayList();
									// pointCount is fixed from the header count before
									// lenPointList is reused to hold each vertex's x.
									for (short pointCount = lenPointList, i = 0; i < pointCount; i++) {
										//Read hider for vector or polygone
										Read2Bytes (reader, bHighByteFirst, out hiByte, out lowByte); 
										if (hiByte != 0xFD) {
											MessageBox.Show("An error occured while reading the SLD file");
											return;
										} 
										Read2Bytes (reader, bHighByteFirst, out hiByte, out lowByte); 
										lenPointList = (short)((hiByte << 8) + lowByte);
										Read2Bytes (reader, bHighByteFirst, out hiByte, out lowByte); 
										tempVX = (short)((hiByte << 8) + lowByte);
										if (tempVX >= 0) {
											pointList.Add(new Point(lenPointList, -tempVX));
										}
									}
									PolygonModule(pointList);
								}
							}   
							else
								if (hiByte == 0xFE) {  
									x1 = lowByte;
									y1 = (UInt16) reader.ReadByte();
									x1 = (UInt16)((Int16)oldX1 + ((sbyte)x1));
									y1 = (UInt16)((Int16)oldY1 + ((sbyte)y1));
									x2 = oldX1;
									y2 = oldY1;
									oldX1 = x1;
									oldY1 = y1;
									// Draws from the previous start point to the new one, which
									// then becomes the base for the next offset.
									LineModule(x2, y2, x1, y1);
								}
								else
									if (hiByte == 0xFF) {  
										colorIndex = lowByte;
									}
				}
			}
			catch (FileNotFoundException ex) {
				MessageBox.Show(ex.FileName.ToString() + " cannot be found");
				return;
			}
			catch {return;}
			// Reached only after the end record. The objects are then moved to their bounding box.
			reader.Close();
			fileStream.Close();
			RecalculateGfxSize();
		} 
		/// <summary>
		/// Returns the two bytes of one word separately, in the order set by the identification
		/// bytes, so callers can test the high byte before combining them.
		/// </summary>
		void Read2Bytes (BinaryReader reader, bool bHighByteFirst, out UInt16 hiByte, out UInt16 lowByte)
		{
			hiByte = 0;
			lowByte = 0;
			if (bHighByteFirst) {
				hiByte = (UInt16) reader.ReadByte();
				lowByte = (UInt16) reader.ReadByte();
			} else {
				lowByte = (UInt16) reader.ReadByte();
				hiByte = (UInt16) reader.ReadByte();
			}
		}
		void LineModule(int x1, int y1, int x2, int y2)
		{
			// Y is stored negated; Draw puts its origin at the bottom of the drawing area so these
			// points land on screen. Line width is always 1.
			drawingList.Add(new CsDrawObjLine(new Point(x1, -y1), new Point(x2, -y2), CsDrawColorTable.drawColor[colorIndex],1));
		}

		void PolygonModule(ArrayList pointList)
		{
			CsDrawObjPolygon poly  = new CsDrawObjPolygon (
				CsDrawColorTable.drawColor[colorIndex],1);
			int pointCount = pointList.Count;
			// The polygon is added to the list before its vertices are appended; because it is a
			// reference, it still receives them.
			drawingList.Add(poly); 
			for (int i = 0; i < pointCount; i++) {
				poly.AppendVertex((Point) pointList[i]);
			}
		}

		/// <summary>
		/// The loaded image is copied into a new Bitmap and then disposed, so the file is released.
		/// Any load error goes to the caller.
		/// </summary>
		public void ReadImgFile (string imgFile)
		{
			Image bmp = Image.FromFile (imgFile);
			bmpImage = new Bitmap (bmp);
			RecalculateScale ();
			bmp.Dispose ();
		}

		/// <summary>
		/// Reads the embedded preview bitmap of a drawing file. The Int32 at byte 13 points to a
		/// block that must start with a 16-byte sentinel, followed by a size, an entry count and
		/// entries of a type byte plus start and size. bmpImage is replaced only when a type 2
		/// entry passes the bounds check; otherwise the previous image stays. Errors other than
		/// file-not-found are swallowed.
		/// </summary>
		public void ReadDwgFile (string dwgFile)
		{
			try {
				// ReadWrite sharing lets the file be read while another program has it open for
				// writing.
				fileStream	= new FileStream (dwgFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				reader		= new BinaryReader (fileStream);

				reader.BaseStream.Seek (13, SeekOrigin.Begin);

				Int32 modelPreviewStart = reader.ReadInt32 ();

				reader.BaseStream.Seek (modelPreviewStart, SeekOrigin.Begin);

				byte[] startSentinel	= new byte [] {
					0x1F, 0x25, 0x6D, 0x07, 0xD4, 0x36, 0x28, 0x28, 
					0x9D, 0x57, 0xCA, 0x3F, 0x9D, 0x44, 0x10, 0x2B };

				byte[] temp	= new byte [16];
				temp = reader.ReadBytes (16);

				// The bytes are compared through their hex string forms. On a mismatch nothing is
				// loaded, but the scale is still recomputed.
				if (BitConverter.ToString (startSentinel) == BitConverter.ToString (temp)) {
					UInt32 size = reader.ReadUInt32 ();
					byte num_of_headers = reader.ReadByte ();

					Int32 BMPdataStart = 0;
					Int32 BMPdataSize = 0;

					bool foundBMP = false;
					bool foundWMF = false;
					// Types 1 and 3 are read only to move past their fields. If several type 2
					// entries appear, the last one wins.
					for (byte i = 0; i < num_of_headers; ++i)  
					{
						Int32 BMPdataStartPot;
						Int32 BMPdataSizePot;

						byte tempByte =	reader.ReadByte ();
						switch (tempByte) {
							case 1://HEADER
								BMPdataStartPot	= reader.ReadInt32 ();
								BMPdataSizePot	= reader.ReadInt32 ();
								break;
						
							case 2://BMPENTRY
								BMPdataStart	= reader.ReadInt32 ();
								BMPdataSize		= reader.ReadInt32 ();
								foundBMP		= true;
								break;

							case 3://WMFENTRY
								Int32 WMFdataStartPot = reader.ReadInt32 ();
								Int32 WMFdataSizePot = reader.ReadInt32 ();
								foundWMF = true;
								break;

							default:
								break;
						}
					}

					// Start and size must be non-negative and the size must fit between start and
					// the end of the stream. Example: in a 10000-byte file, start 9000 allows a
					// size up to 1000.
					if (foundBMP
						&& BMPdataStart >= 0
						&& BMPdataSize >= 0
						&& (long)BMPdataSize <= reader.BaseStream.Length - BMPdataStart) {
						reader.BaseStream.Seek (BMPdataStart, SeekOrigin.Begin);

						// 14 as size for BMPFILEHEADER
						byte[] BMPheader			= new byte[BMPdataSize + 14];
						BMPheader [0]				= 0x42;
						BMPheader [1]				= 0x4D;
						BMPheader [10]				= 0x36;
						BMPheader [11]				= 0x04;
						byte[] BMPrest				= new byte [BMPdataSize];
						BMPrest						= reader.ReadBytes (BMPdataSize);
						BMPrest.CopyTo (BMPheader, 14);
						MemoryStream memoryStream	= new MemoryStream (BMPheader);

						// A Bitmap built from a stream needs that stream for its lifetime, so
						// memoryStream is left open.
						bmpImage = new Bitmap (memoryStream);
					}
				}
				fileStream.Close ();
				RecalculateScale ();
			}
			catch (FileNotFoundException ex) {
				MessageBox.Show (ex.FileName.ToString () + " cannot be found");
			}
			catch {
			}
		}

		#endregion

		#region Delegates

			/// <summary>
			/// When the pointer enters, the canvas takes focus so wheel events reach it. If the
			/// owning dialog has flagged a running command, the flag is cleared instead, and the
			/// next entry takes focus.
			/// </summary>
			private void CsDrawingCanvas_MouseEnter (object sender, EventArgs e)
			{
				if (!this.Focused) {
					CtrlGraphicsPanel			gfxPanel			= this.Parent as CtrlGraphicsPanel;
					if (gfxPanel != null) {
						if (!gfxPanel.dlgMain.isExecutingCommand) {
							this.Focus ();
							return;
						}
						gfxPanel.dlgMain.isExecutingCommand = false;
					}
				}
			}
			private void CsDrawingCanvas_MouseLeave (object sender, EventArgs e)
			{
				if (this.Focused) {
					CtrlGraphicsPanel			gfxPanel			= this.Parent as CtrlGraphicsPanel;
					if (gfxPanel != null) {
						gfxPanel.dlgMain.Focus ();
					}
				}
			}
			/// <summary>
			/// The left button starts a pan and the right button a vertical zoom drag. Both record
			/// the start point that MouseMove measures from.
			/// </summary>
			private void CsDrawingCanvas_MouseDown (object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left) {
					bLeftMouse				= true;
					lastMouseX				= e.X;
					lastMouseY				= e.Y;
					Cursor.Current			= Cursors.Hand;
				}
				if (e.Button == MouseButtons.Right) {
					bRightMouse				= true;
					lastMouseX				= e.X;
					lastMouseY				= e.Y;
					Cursor.Current			= Cursors.SizeNS;
				}
			}
			private void CsDrawingCanvas_MouseUp (object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left) {
					// The finished drag is folded into the lasting offset and the delta is reset,
					// so Draw's translation is unchanged after release.
					offsetX					+= deltaMouseX;
					offsetY					+= deltaMouseY;

					deltaMouseX				= 0;
					deltaMouseY				= 0;

					bLeftMouse				= false;

				}
				if (e.Button == MouseButtons.Right) {
					bRightMouse				= false;
				}
				Cursor.Current				= Cursors.Default;
			}
			private void CsDrawingCanvas_MouseClick (object sender, MouseEventArgs e)
			{
				this	.Focus ();
				if (e.Button == MouseButtons.Middle) {
					RecalculateScale();
					this	.Refresh();
				}
			}
		internal void CsDrawingCanvas_MouseWheel (object sender, MouseEventArgs e)
		{
			// Each notch zooms by 1.25 in or 0.8 out, which are inverses: 1 × 1.25 × 0.8 = 1.
			if (e.Delta > 0) {
				mainScale	= mainScale * 1.25;
				if (mainScale > 1000) {
					mainScale	= 1000;
				}
			}
			else {
				mainScale	= mainScale * 0.8;
				if (mainScale < 0.0001) {
					mainScale	= 0.0001;
				}
			}
			Refresh ();
		}

		private void CsDrawingCanvas_MouseMove (object sender, MouseEventArgs e)
			{
				if (bLeftMouse) {
					deltaMouseX		= e.X - lastMouseX;
					// The Y delta is reversed (start minus current) because Draw subtracts it.
					// Dragging down 10 pixels gives -10, which moves the picture down by 10.
					deltaMouseY		= lastMouseY - e.Y;
					Refresh ();
				}
				if (bRightMouse) {
					// Moving up zooms in by 1.11 per move event; moving down, or no vertical
					// change, zooms out by 0.9. lastMouseY is updated each time, so the zoom
					// depends on the number of events, not the distance moved.
					int scaleDirection 	= e.Y - lastMouseY;
					if (scaleDirection < 0) {
						mainScale		*= 1.11;
						if (mainScale > 1000) {
							mainScale	= 1000;
						}
					} else {
						mainScale		*= 0.9; 
						if (mainScale < 0.0001) {
							mainScale	= 0.0001;
						}
					}
					lastMouseY			= e.Y;
					Refresh ();
				}
			}


		#endregion

		#region Over-Riding

			/// <summary>
			/// All painting is done here: the background fill, then Draw on top of it.
			/// </summary>
			protected override void OnPaintBackground (PaintEventArgs e)
			{
				Graphics	g	= e.Graphics;
				Rectangle	r	= new Rectangle (new Point (0, 0), Size);
				SolidBrush	b	= new SolidBrush (bgColor);

				e.Graphics.FillRectangle (b, r);

				Draw (g);
				g	= null;
				b.Dispose ();
			}

			protected override void OnSizeChanged (EventArgs e)
			{
				// Any resize refits the drawing and discards the pan.
				RecalculateScale ();
				base	.OnSizeChanged (e);
			}

		#endregion
	}
}
