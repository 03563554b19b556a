/*
 * Flag set where IndexAndInspector (3) equals Index | Inspector and InspectorSpan aliases
 * Inspector.
 */
using System;

namespace PowerPointAddIn.Commands
{
    [Flags]
    internal enum Visibility
    {
        None = 0,
        Index = 1,
        Inspector = 2,
        IndexAndInspector = 3,
        InspectorProperty = 4,
        InspectorSpan = Inspector
    }
}
