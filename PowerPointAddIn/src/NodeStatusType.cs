/*
 * Three node status levels, Ok being 0 and the default value.
 */
namespace PowerPointAddIn
{
    internal enum NodeStatusType
    {
        Ok = 0,
        Info = 1,
        Warning = 2
    }
}
