// Stand-in for the runtime of the older Dafny that generated src/SortBloodVolume.cs, which no
// registry serves: only the members that program calls.
namespace Dafny {
  public class Sequence<T> {
    private readonly T[] elements;
    private Sequence(T[] elements) {
      this.elements = elements;
    }
    public static readonly Sequence<T> Empty = new Sequence<T>(new T[0]);
    public static Sequence<char> FromString(string s) {
      return new Sequence<char>(s.ToCharArray());
    }
    // A sequence of characters prints as those characters.
    public override string ToString() {
      return string.Concat(elements);
    }
  }
}
