using PELTELOR.ElreVia.Core.Commands;

namespace ElreVia
{
  /// <summary>The launcher's --noUI switch, as the engine is told of it.</summary>
  internal class ElreViaSwitchNoUI : ICommandLineSwitchDescription
  {
    public string Name { get { return "noUI"; } }

    public string Description { get { return Properties.Resources.ElreViaSwitchNoUI_Description; } }
  }

  /// <summary>The launcher's --culture=NAME option.</summary>
  internal class ElreViaOptionCulture : ICommandLineOptionDescription
  {
    public string Name { get { return "culture"; } }

    public string Description { get { return Properties.Resources.ElreViaOptionCulture_Description; } }
  }

  /// <summary>The launcher's --profile=NAME option.</summary>
  internal class ElreViaOptionProfile : ICommandLineOptionDescription
  {
    public string Name { get { return "profile"; } }

    public string Description { get { return Properties.Resources.ElreViaOptionProfile_Description; } }
  }
}
