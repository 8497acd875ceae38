// Replacement of Topshelf's exit code (no package registry serves Topshelf): the
// result of HostFactory.Run, which the program makes its process exit code.
namespace Topshelf
{
    public enum TopshelfExitCode
    {
        Ok = 0
    }
}
