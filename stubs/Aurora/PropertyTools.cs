// Stand-in for PropertyTools.DataAnnotations (not served here): the attribute that marks a setting
// as a file path for the host's property grid.
using System;

namespace PropertyTools.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class InputFilePathAttribute : Attribute
    {
    }
}
