// Stands in for the Small Basic library's TextWindow: the console itself.
using System;

namespace Microsoft.SmallBasic.Library
{
  public static class TextWindow
  {
    public static void WriteLine(Primitive data)
    {
      Console.WriteLine(data.ToString());
    }

    // When input has ended the program ends, as closing the window would.
    public static Primitive Read()
    {
      string line = Console.ReadLine();
      if (line == null)
      {
        Environment.Exit(0);
      }
      return line;
    }

    public static void PauseIfVisible()
    {
      Console.WriteLine("Press Enter to continue...");
      Console.ReadLine();
    }
  }
}
