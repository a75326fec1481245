// Stands in for the Small Basic library's application: on a console there is nothing to set up
// or tear down.
namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    public static void BeginProgram()
    {
    }

    public static void EndProgram()
    {
    }
  }
}
