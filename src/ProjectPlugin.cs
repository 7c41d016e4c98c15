/*
 * Maps each command's id to the ProjectCode method it runs. Initialize builds the table once, and
 * later calls keep the existing table.
 */
using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Commands;
using Rhino.PlugIns;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin
{
  public class ProjectPlugin : PlugIn
  {
    static Dictionary<Guid, Func<RhinoDoc, Result>> s_code;

    public static void Initialize()
    {
      s_code ??= new Dictionary<Guid, Func<RhinoDoc, Result>>
      {
        [ProjectCommand_Filter.Instance.CommandId] = ProjectCode.Filter,
        [ProjectCommand_filterC.Instance.CommandId] = ProjectCode.filterC,
        [ProjectCommand_MatchP.Instance.CommandId] = ProjectCode.MatchP,
        [ProjectCommand_offsetP.Instance.CommandId] = ProjectCode.offsetP,
        [ProjectCommand_AreaP2.Instance.CommandId] = ProjectCode.AreaP2,
      };
    }

    public static Result RunCode(Command command, Guid id, RhinoDoc doc, RunMode mode)
    {
      // Initialize must have run before this; an id missing from the table throws.
      return s_code[id](doc);
    }
  }
}
