/*
 * Holds a line segment between two integer points with a contour color and width. Both Draw
 * overloads stroke it with the pen the caller passes; the second one first multiplies every
 * coordinate by a scale factor.
 */
using System.Drawing;

namespace ExplorerControls
{
  public class CsDrawObjLine : CsDrawingObject
  {
    internal Point startPoint;
    internal Point endPoint;

    public CsDrawObjLine()
    {
      shapeType = (int)ShapeID.ShapeLine;
    }

    public CsDrawObjLine(Point start, Point end,
        Color color, int w)
    {
      shapeType = (int)ShapeID.ShapeLine;
      startPoint = start;
      endPoint = end;
      contourColor = color;
      lineWidth = w;
    }
    public override void Draw(Pen pen, Graphics g)
    {
      g.DrawLine(pen, startPoint, endPoint);
    }

    public void Draw(Pen pen, Graphics g, double scale)
    {
      // The coordinates become floats before scaling, so nothing is rounded: point (10,4) at scale
      // 1.5 is drawn at (15,6).
      g.DrawLine(pen, ((float)startPoint.X) * (float)scale,
                      ((float)startPoint.Y) * (float)scale,
                      ((float)endPoint.X) * (float)scale,
                      ((float)endPoint.Y) * (float)scale);
    }
  }
}
