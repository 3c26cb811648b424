using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
  /// <summary>
  /// Represents an assembly reference entry.
  /// </summary>
  public class MemberReference
  {
    /// <summary>
    /// The name of the member.
    /// </summary>
    public string Name;
    
    /// <summary>
    /// The size in bits of the member.
    /// </summary>
    public int? BitSize;
    
    /// <summary>
    /// The list of parameters contained into the assembly. If the member is not an assembly then the list is empty.
    /// The list is not shrinked.
    /// </summary>
    public List<AssemblyParameter> UnshrinkedParamList;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="PELTELOR.ElreVia.DeviceEditorCIP.MemberReference"/> class.
    /// </summary>
    public MemberReference()
    {
    }
  }
}
