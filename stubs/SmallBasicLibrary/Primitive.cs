// Stands in for the Small Basic library's Primitive: a value kept as its text, read as a number
// where the text is one.
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
  public struct Primitive
  {
    readonly string text;

    Primitive(string text)
    {
      this.text = text;
    }

    public static implicit operator Primitive(string text) => new Primitive(text);

    public static implicit operator Primitive(decimal number) => new Primitive(number.ToString(CultureInfo.InvariantCulture));

    public override string ToString() => text ?? "";

    bool TryNumber(out decimal number) =>
      decimal.TryParse(ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);

    decimal Number => TryNumber(out decimal number) ? number : 0;

    public static Primitive operator +(Primitive a, Primitive b) =>
      a.TryNumber(out decimal x) && b.TryNumber(out decimal y) ? x + y : a.ToString() + b.ToString();

    public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;

    public static bool operator ==(Primitive a, Primitive b) => a.ToString() == b.ToString();

    public static bool operator !=(Primitive a, Primitive b) => !(a == b);

    public static bool operator <(Primitive a, Primitive b) => a.Number < b.Number;

    public static bool operator >(Primitive a, Primitive b) => a.Number > b.Number;

    public static bool operator <=(Primitive a, Primitive b) => a.Number <= b.Number;

    public static bool operator >=(Primitive a, Primitive b) => a.Number >= b.Number;
  }
}
