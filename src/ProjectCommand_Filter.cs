/*
 * Registers a Rhino command named Filter; each run calls ProjectPlugin.Initialize and then hands
 * the command, its fixed identifier, the document and the run mode to ProjectPlugin.RunCode.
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
	public class ProjectCommand_Filter : Command
  {
    public Guid CommandId { get; } = new Guid("50429542-767c-4d67-aa9a-fbfbd1f59242");
		public ProjectCommand_Filter()
    {
      // Instance points at the most recently constructed object and stays null until one is built.
      Instance = this;
    }

		public static ProjectCommand_Filter Instance { get; private set; }
		public override string EnglishName => "Filter";

		protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
		}
	}
}
