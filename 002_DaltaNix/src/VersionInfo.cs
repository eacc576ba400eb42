/*
 * Exposes the program's version as one compile-time constant string.
 */
namespace DaltaNix
{
  public static class VersionInfo
  {
    public const string Version = "1.0.0.30889";
  }
}
