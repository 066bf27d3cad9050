/*
 * Base for the drawing shapes. It stores a shape type code from ShapeID, a line width and contour
 * and fill colors. Its virtual Draw draws nothing, so each subclass overrides it.
 */
using System.Drawing;

namespace ExplorerControls
{
  public enum ShapeID
  {
    ShapeNull = 0,
    ShapeLine = 1,
    ShapePolygon = 2
  }

  public class CsDrawingObject
  {
    internal int shapeType;
    internal int lineWidth;
    internal Color contourColor;
    internal Color fillColor;

    /// <summary>
    /// The values stored in shapeType; they match ShapeID.
    /// </summary>
    public enum shapeTypeEnum
    {
      LINE = ShapeID.ShapeLine,
      POLYGON = ShapeID.ShapePolygon
    }

    public CsDrawingObject()
    {
      shapeType = (int)ShapeID.ShapeNull;
    }

    public CsDrawingObject(int shapeID)
    {
      // The code is stored without any check against ShapeID.
      shapeType = shapeID;
    }

    public virtual void Draw(Pen pen, Graphics g)
    {
    }
  }
}
