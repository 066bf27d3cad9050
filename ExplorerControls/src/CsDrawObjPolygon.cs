/*
 * Holds a closed shape as an ordered list of integer vertices, built up with AppendVertex. Draw
 * outlines it with the caller's pen and fills it with a solid brush of fillColor, optionally after
 * scaling every vertex.
 */
using System.Drawing;

namespace ExplorerControls
{
  public class CsDrawObjPolygon : CsDrawingObject
  {
    internal System.Collections.ArrayList listOfVertices;

    public CsDrawObjPolygon()
    {
      shapeType = (int)ShapeID.ShapePolygon;
      listOfVertices = new System.Collections.ArrayList();
      // Color.Empty has every ARGB bit zero, so a polygon made with this constructor is filled
      // fully transparent.
      fillColor = Color.Empty;
    }

    public CsDrawObjPolygon(Color color, int w)
    {
      shapeType = (int)ShapeID.ShapePolygon;
      listOfVertices = new System.Collections.ArrayList();
      contourColor = color;
      fillColor = color;
      lineWidth = w;
    }

    public override void Draw(Pen pen, Graphics g)
    {
      if (listOfVertices.Count > 0)
      {
        SolidBrush brush = new SolidBrush(fillColor);
        Point[] p = new Point[listOfVertices.Count];
        for (int i = 0; i < listOfVertices.Count; i++)
        {
          p[i] = (Point)listOfVertices[i];
        }
        g.DrawPolygon(pen, p);
        // The fill is painted after the outline, so it covers the part of the outline that lies
        // inside the vertices.
        g.FillPolygon(brush, p);
      }
    }

    public void Draw(Pen pen, Graphics g, double scale)
    {
      if (listOfVertices.Count > 0)
      {
        SolidBrush brush = new SolidBrush(fillColor);
        Point[] p = new Point[listOfVertices.Count];
        for (int i = 0; i < listOfVertices.Count; i++)
        {
          // Scaled coordinates are truncated toward zero: vertex (7,3) at scale 1.5 becomes
          // (10,4).
          p[i] = new Point( (int)(((Point)listOfVertices[i]).X * scale),
                            (int)(((Point)listOfVertices[i]).Y * scale) );
        }
        g.DrawPolygon(pen, p);
        g.FillPolygon(brush, p);
      }
    }

    public void AppendVertex(Point pPoint)
    {
      listOfVertices.Add(pPoint);
    }
  }
}
