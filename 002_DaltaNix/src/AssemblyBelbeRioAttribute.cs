/*
 * Assembly-level attribute carrying one public string, Name; the parameterless constructor chains
 * to the other with String.Empty.
 */
using System;

/// <summary>
/// Summary description for AssemlyBelbeRioAttribute.
/// </summary>
[AttributeUsage( AttributeTargets.Assembly)]
public class AssemblyBelbeRioAttribute : Attribute
{
    public string Name;

    public AssemblyBelbeRioAttribute()
        : this(String.Empty)
    {
      
    }

    public AssemblyBelbeRioAttribute(string txt)
    {

        Name = txt;
    }
}
