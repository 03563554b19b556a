/*
 * Holds a command together with where it was invoked from, so both can be kept and run later.
 */
using PowerPointAddIn.Commands;

namespace PowerPointAddIn
{
  class DeferredCommand
  {
    public CommandBase Command { get; }
    public InvokedFrom InvokedFrom { get; }

    public DeferredCommand(CommandBase command, InvokedFrom invokedFrom)
    {
      Command = command;
      InvokedFrom = invokedFrom;
    }
  }
}
