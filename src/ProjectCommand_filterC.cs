/*
 * Provides the filterC Rhino command, whose run defers entirely to ProjectPlugin: Initialize is
 * called first, then RunCode receives this command, its identifier, the document and the run mode.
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
	public class ProjectCommand_filterC : Command
  {
    /// <summary>
    /// This Guid is a separate property from the inherited command Id and is the value handed to
    /// RunCode.
    /// </summary>
    public Guid CommandId { get; } = new Guid("71437b6e-89d9-471a-b83e-2e1d45bca5d2");
		public ProjectCommand_filterC()
    {
      Instance = this;
    }

		public static ProjectCommand_filterC Instance { get; private set; }
		public override string EnglishName => "filterC";

		protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ProjectPlugin.Initialize();
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
		}
	}
}
