/*
 * Attribute with one settable flag, CauseShapeRecreate, which defaults to false.
 */
using System;

namespace DaltaNix.Helpers
{
    public class CauseShapeRecreateAttribute : Attribute
    {
        public bool CauseShapeRecreate { get; set; }
    }
}
