using System;
using System.Reflection;

/// <summary>
/// Summary description for AssemlyVersionDecorator.
/// </summary>
[AttributeUsage( AttributeTargets.Assembly)]
public class AssemblyVersionDecorator : Attribute
{
  /// <summary>
  /// Holds the constructor argument; the parameterless constructor stores an empty string, never
  /// null.
  /// </summary>
  public string Name;

  public AssemblyVersionDecorator ()
    : this(String.Empty)
  {
  }

  public AssemblyVersionDecorator(string txt)
  {
    Name  =  txt;
  }
}

class VersionInfo
{
  /// <summary>
  /// Kept as a const so attribute arguments can use it, since attribute arguments must be
  /// compile-time constants.
  /// </summary>
  public const string Version =  "1.0.1.2651";
}
