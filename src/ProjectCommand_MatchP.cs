/*
 * Defines the MatchP Rhino command, which on every run calls ProjectPlugin.Initialize and then
 * ProjectPlugin.RunCode with itself, its identifier, the document and the run mode.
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
  /// <summary>
  /// The ScriptRunner style lets this command run other commands through scripted input while it
  /// executes.
  /// </summary>
  [CommandStyle(Style.ScriptRunner)]
	public class ProjectCommand_MatchP : Command
  {
    public Guid CommandId { get; } = new Guid("1dc7755d-5423-48ee-84df-4654d8d13706");
		public ProjectCommand_MatchP()
    {
      Instance = this;
    }

		public static ProjectCommand_MatchP Instance { get; private set; }
		public override string EnglishName => "MatchP";

		protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      // Whatever Result RunCode produces is returned unchanged as the outcome of MatchP.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
		}
	}
}
