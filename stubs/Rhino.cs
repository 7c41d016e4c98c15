// Stand-in for Rhino 8, which doesn't run here: only what the plug-in and its command line call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Rhino.Commands
{
  public enum Result { Success, Cancel, Nothing, Failure }

  public enum RunMode { Interactive }

  public enum Style { ScriptRunner }

  public class CommandStyleAttribute : Attribute
  {
    public CommandStyleAttribute(Style style)
    {
    }
  }

  public abstract class Command
  {
    public abstract string EnglishName { get; }

    protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

    public Result Run(RhinoDoc doc) => RunCommand(doc, RunMode.Interactive);
  }
}

namespace Rhino.PlugIns
{
  public abstract class PlugIn
  {
  }
}

namespace Rhino.Geometry
{
  public record struct Point3d(double X, double Y, double Z)
  {
    public override string ToString() => $"{X},{Y},{Z}";
  }
}

namespace Rhino.DocObjects
{
  public class RhinoObject
  {
    public Point3d[] Points;
    public int LayerIndex;
    public Color ObjectColor;
    public bool IsSelected;
  }
}

namespace Rhino.Input
{
  public static class RhinoGet
  {
    public static List<RhinoObject> GetObjects(RhinoDoc doc, string prompt)
    {
      return (RhinoApp.ReadLine(prompt) ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(i => doc.Objects[int.Parse(i)]).ToList();
    }
  }
}

namespace Rhino.Input.Custom
{
}

namespace Rhino.UI
{
}

namespace Rhino
{
  public class RhinoDoc
  {
    /// <summary>
    /// This is a plain list indexed by position, whereas Rhino's RhinoDoc.Objects is an
    /// ObjectTable.
    /// </summary>
    public List<RhinoObject> Objects = new List<RhinoObject>();
  }

  public static class RhinoApp
  {
    public static void WriteLine(string message) => Console.WriteLine(message);

    public static string ReadLine(string prompt)
    {
      Console.Write(prompt + ": ");
      return Console.ReadLine()?.Trim();
    }

    /// <summary>
    /// Rhino has no such entry point. This one loads one object per line of the file in args[0]
    /// (layer, colour name, then x,y,z points), runs commands by EnglishName, and lists every
    /// object after each command.
    /// </summary>
    public static void Main(string[] args)
    {
      var doc = new RhinoDoc();
      foreach (var line in File.ReadLines(args[0]))
      {
        var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var points = parts.Skip(2).Select(p => p.Split(',').Select(double.Parse).ToArray());
        doc.Objects.Add(new RhinoObject
        {
          LayerIndex = int.Parse(parts[0]),
          ObjectColor = Color.FromName(parts[1]),
          Points = points.Select(c => new Point3d(c[0], c[1], c[2])).ToArray()
        });
      }
      var commands = Assembly.GetExecutingAssembly().GetTypes().Where(t => t.IsSubclassOf(typeof(Command))).Select(t => (Command)Activator.CreateInstance(t)).ToList();
      string name;
      while ((name = ReadLine("Command")) != null)
      {
        var command = commands.Find(c => c.EnglishName == name);
        WriteLine(command == null ? "Unknown command: " + name : name + ": " + command.Run(doc));
        for (int i = 0; i < doc.Objects.Count; i++)
        {
          var o = doc.Objects[i];
          WriteLine($"{i}: {o.LayerIndex} {o.ObjectColor.Name}{(o.IsSelected ? " selected" : "")} {string.Join(" ", o.Points)}");
        }
      }
    }
  }
}
