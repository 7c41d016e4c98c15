using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  #region Commands

  /// <summary>
  /// Represents the AreaP2 command.
  /// </summary>
  [Rhino.Commands.CommandStyle(Rhino.Commands.Style.ScriptRunner)]
  public class ProjectCommand_AreaP2 : Rhino.Commands.Command
  {
    /// <summary>The command id, which is the same as the project id.</summary>
    public System.Guid CommandId { get; } = new System.Guid("47cf0432-ddb4-46a5-96ba-8ffbb1c50107"); // generated only once!

    /// <summary>The only constructor, which also initializes the <see cref="Instance"/>.</summary>
    public ProjectCommand_AreaP2()
    {
      // Rhino only creates one instance of each command class defined in a
      // plug-in, so it is safe to store a refence in a static property.
      Instance = this;
    }

    /// <summary>The static singleton instance of the <see cref="ProjectCommand_AreaP2"/> command.</summary>
    public static ProjectCommand_AreaP2 Instance { get; private set; }

    /// <returns>The command name as it appears on the Rhino command line.</returns>
    public override string EnglishName => "AreaP2";

    /// <summary>Executes the command.</summary>
    protected override Rhino.Commands.Result RunCommand(Rhino.RhinoDoc doc, Rhino.Commands.RunMode mode)
    {
      // Initialize reads every command's Instance. It runs here, once Rhino has constructed all
      // commands, and only its first call builds the table.
      ProjectPlugin.Initialize();
      // CommandId must equal the key registered for AreaP2 in Initialize. Otherwise the lookup
      // throws KeyNotFoundException.
      return ProjectPlugin.RunCode(this, CommandId, doc, mode);
    }
  }

  #endregion
}
