/*
 * Runs five commands on document objects that each hold a point list, a layer and a colour. Two
 * select objects that match a reference object, one copies layer and colour from a source object,
 * one adds offset copies of closed polylines, and one prints polyline areas. Each command prompts
 * through RhinoGet.GetObjects and returns Cancel when its first pick is empty. The Select,
 * IsClosed and Area helpers hold the logic the commands share.
 */
using System;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  public static class ProjectCode
  {
    public static Result Filter(RhinoDoc doc)
    {
      return Select(doc, (o, reference) => o.LayerIndex == reference.LayerIndex && o.ObjectColor == reference.ObjectColor);
    }

    public static Result filterC(RhinoDoc doc)
    {
      return Select(doc, (o, reference) => o.ObjectColor == reference.ObjectColor);
    }

    static Result Select(RhinoDoc doc, Func<RhinoObject, RhinoObject, bool> matches)
    {
      var objects = RhinoGet.GetObjects(doc, "Select objects to filter");
      // The second prompt is skipped when nothing was picked. The reference need not be one of the
      // picked objects, and only the first object picked for it counts.
      var reference = objects.Count == 0 ? null : RhinoGet.GetObjects(doc, "Select the reference object").FirstOrDefault();
      if (reference == null)
        return Result.Cancel;
      foreach (var o in objects)
        o.IsSelected = matches(o, reference);
      return Result.Success;
    }

    public static Result MatchP(RhinoDoc doc)
    {
      var source = RhinoGet.GetObjects(doc, "Select the source object").FirstOrDefault();
      var objects = source == null ? null : RhinoGet.GetObjects(doc, "Select objects to change");
      if (objects == null || objects.Count == 0)
        return Result.Cancel;
      foreach (var o in objects)
      {
        o.LayerIndex = source.LayerIndex;
        o.ObjectColor = source.ObjectColor;
      }
      return Result.Success;
    }

    public static Result offsetP(RhinoDoc doc)
    {
      var objects = RhinoGet.GetObjects(doc, "Select closed polylines");
      if (objects.Count == 0 || !double.TryParse(RhinoApp.ReadLine("Offset distance"), out var distance))
        return Result.Cancel;
      foreach (var o in objects.Where(IsClosed))
      {
        var p = o.Points;
        // n is the edge count, because a closed polyline repeats its first point at the end.
        int n = p.Length - 1;
        // Unit normals to the right of each edge: outwards when the polyline runs anticlockwise.
        var normals = new (double X, double Y)[n];
        for (int i = 0; i < n; i++)
        {
          double dx = p[i + 1].X - p[i].X, dy = p[i + 1].Y - p[i].Y, length = Math.Sqrt(dx * dx + dy * dy);
          normals[i] = (dy / length, -dx / length);
        }
        // Multiplying by the sign of the area makes a positive distance go outwards for both
        // windings. A clockwise polyline has negative area and inward right-hand normals, so the
        // sign flips them. A zero-area polyline gets zero offset and is copied unchanged.
        double offset = Math.Sign(Area(p)) * distance;
        var corners = new Point3d[n + 1];
        for (int i = 0; i <= n; i++)
        {
          var (a, b) = (normals[(i + n - 1) % n], normals[i % n]);
          // Each corner moves along the sum of its two edge normals, scaled so that it ends up the
          // offset distance from both edge lines. For a square corner a·b = 0, so the corner moves
          // by offset along each normal. At i = n the normals are the same as at i = 0, so the
          // copy closes.
          double scale = offset / (1 + a.X * b.X + a.Y * b.Y);
          corners[i] = new Point3d(p[i].X + (a.X + b.X) * scale, p[i].Y + (a.Y + b.Y) * scale, p[i].Z);
        }
        // The copy keeps the source's layer and colour and is appended to the document, while the
        // original stays in place.
        doc.Objects.Add(new RhinoObject { Points = corners, LayerIndex = o.LayerIndex, ObjectColor = o.ObjectColor });
      }
      return Result.Success;
    }

    public static Result AreaP2(RhinoDoc doc)
    {
      var objects = RhinoGet.GetObjects(doc, "Select closed polylines");
      if (objects.Count == 0)
        return Result.Cancel;
      // Open polylines are dropped without a message. Taking absolute values makes the area
      // independent of winding direction.
      var areas = objects.Where(IsClosed).Select(o => Math.Abs(Area(o.Points))).ToList();
      if (areas.Count == 0)
        return Result.Nothing;
      foreach (var area in areas)
        RhinoApp.WriteLine("Area = " + area);
      RhinoApp.WriteLine("Total area = " + areas.Sum());
      return Result.Success;
    }

    static bool IsClosed(RhinoObject o)
    {
      // The check needs at least four points with the first and last exactly equal, so the
      // smallest shape accepted is a triangle with its start point repeated.
      return o.Points.Length > 3 && o.Points[0] == o.Points[^1];
    }

    // The area in the XY plane: positive when the polyline runs anticlockwise.
    static double Area(Point3d[] p)
    {
      double sum = 0;
      // This is the shoelace sum over consecutive point pairs; the closing edge is included
      // because the last point repeats the first. For example, (0,0),(1,0),(1,1),(0,1),(0,0) gives
      // 0+1+1+0 = 2, which is an area of 1.
      for (int i = 0; i + 1 < p.Length; i++)
        sum += p[i].X * p[i + 1].Y - p[i + 1].X * p[i].Y;
      return sum / 2;
    }
  }
}
