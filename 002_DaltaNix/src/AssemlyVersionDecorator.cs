/*
 * Assembly-level attribute holding one string, Name, which the parameterless constructor sets to
 * String.Empty by chaining.
 */
using System;

/// <summary>
/// Summary description for AssemlyVersionDecorator.
/// </summary>
[AttributeUsage( AttributeTargets.Assembly)]
public class AssemblyVersionDecorator : Attribute
{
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
