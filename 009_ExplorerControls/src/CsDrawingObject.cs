using System.Drawing;

namespace SYBETO.UI.Manager
{
  /// <summary>
  /// Base shape with no geometry; Draw does nothing unless a subclass overrides it.
  /// </summary>
  public class CsDrawingObject
  {
    internal int shapeType;
    internal int lineWidth;
    internal Color contourColor;
    internal Color fillColor;

    public CsDrawingObject()
    {
      shapeType = (int)ShapeID.ShapeNull;
    }

    public CsDrawingObject(int shapeID)
    {
      shapeType = shapeID;
    }

    public virtual void Draw(Pen pen, Graphics g)
    {
    }
  }
}
