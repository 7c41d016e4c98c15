/*
 * Declares the offsetP Rhino command, which calls ProjectPlugin.Initialize and then returns the
 * Result of ProjectPlugin.RunCode for this command, its identifier, the document and the run mode.
 */
using System;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using RhinoCodePlatform.Rhino3D;
using RhinoCodePlatform.Rhino3D.Projects.Plugin;

// ReSharper disable once CheckNamespace
namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  [CommandStyle(Style.ScriptRunner)]
	public class ProjectCommand_offsetP : Command
  {
    public Guid CommandId { get; } = new Guid("62855d28-3024-46dd-ba10-8612d0cebaf9");
		public ProjectCommand_offsetP()
    {
      Instance = this;
    }

		public static ProjectCommand_offsetP Instance { get; private set; }
		public override string EnglishName => "offsetP";

		protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // Initialize is called on every run, not once, and always before RunCode.
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
		}
	}
}
