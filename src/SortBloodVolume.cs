/*
 * Models blood donations with an eight-variant blood type, sorts an array of donations by volume
 * with a bubble sort, and prints the sorted ids. BloodType is a struct wrapping one of eight
 * Base_BloodType subclasses, with AP used whenever no variant is set. A Blood object is built in
 * two steps: the parameterless constructor sets zero and empty values, then __ctor fills every
 * field. Main builds four donations, stores them in an array, sorts it ascending and prints the
 * ids, then sorts the same array descending and prints them again.
 */
using System;
using System.Numerics;
using System.Collections;
using Dafny;
/// <summary>
/// Abstract base for the eight blood type variants; the subclasses have no fields, so a variant is
/// told apart only by its runtime class.
/// </summary>
public abstract class Base_BloodType {
}
public class BloodType_AP : Base_BloodType {
  public BloodType_AP() {
  }
  /// <summary>
  /// Any other instance of the same class counts as equal because there are no fields to compare;
  /// null or a different variant gives false.
  /// </summary>
  public override bool Equals(object other) {
    var oth = other as BloodType_AP;
    return oth != null;
  }
  /// <summary>
  /// (hash &lt;&lt; 5) + hash is hash * 33, so the value is 5381 * 33 + 0 = 177573, which fits in
  /// an int, so the cast leaves it unchanged.
  /// </summary>
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.AP";
    return s;
  }
}
public class BloodType_AN : Base_BloodType {
  public BloodType_AN() {
  }
  public override bool Equals(object other) {
    var oth = other as BloodType_AN;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.AN";
    return s;
  }
}
public class BloodType_BP : Base_BloodType {
  public BloodType_BP() {
  }
  public override bool Equals(object other) {
    var oth = other as BloodType_BP;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.BP";
    return s;
  }
}
public class BloodType_BN : Base_BloodType {
  public BloodType_BN() {
  }
  public override bool Equals(object other) {
    var oth = other as BloodType_BN;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.BN";
    return s;
  }
}
public class BloodType_ABP : Base_BloodType {
  public BloodType_ABP() {
  }
  public override bool Equals(object other) {
    var oth = other as BloodType_ABP;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.ABP";
    return s;
  }
}
public class BloodType_ABN : Base_BloodType {
  public BloodType_ABN() {
  }
  public override bool Equals(object other) {
    var oth = other as BloodType_ABN;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.ABN";
    return s;
  }
}
public class BloodType_OP : Base_BloodType {
  public BloodType_OP() {
  }
  public override bool Equals(object other) {
    var oth = other as BloodType_OP;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.OP";
    return s;
  }
}
public class BloodType_ON : Base_BloodType {
  public BloodType_ON() {
  }
  public override bool Equals(object other) {
    var oth = other as BloodType_ON;
    return oth != null;
  }
  public override int GetHashCode() {
    ulong hash = 5381;
    hash = ((hash << 5) + hash) + 0;
    return (int) hash;
  }
  public override string ToString() {
    string s = "BloodType.ON";
    return s;
  }
}
public struct BloodType {
  /// <summary>
  /// Null for default(BloodType) and for new BloodType(); the _D getter fills it in on first read.
  /// </summary>
  private Base_BloodType _d;
  /// <summary>
  /// Shared AP instance, created on the first read of Default and reused after that.
  /// </summary>
  private static Base_BloodType theDefault;
  public BloodType(Base_BloodType d) {
    this._d = d;
  }
  /// <summary>
  /// Reading _D on a value with no variant stores and returns the shared AP instance, so an unset
  /// BloodType acts as AP in Equals, GetHashCode, ToString and the is_ checks.
  /// </summary>
  public Base_BloodType _D {
    get {
      if (this._d == null) {
        this._d = BloodType.Default;
      }
      return this._d;
    }
  }
  public static Base_BloodType Default {
    get {
      if (theDefault == null) {
        theDefault = new BloodType_AP();
      }
      return theDefault;
    }
  }
  /// <summary>
  /// Two BloodType values are equal when their variants are the same class; an object of any other
  /// type gives false.
  /// </summary>
  public override bool Equals(object other) {
    return other is BloodType && this._D.Equals(((BloodType)other)._D);
  }
  public override int GetHashCode() {
    return this._D.GetHashCode();
  }
  public override string ToString() {
    return this._D.ToString();
  }
  /// <summary>
  /// Each is_ property tests the runtime class of _D, and every value has exactly one of the eight
  /// classes, so exactly one of these is true.
  /// </summary>
  public bool is_AP { get { return this._D is BloodType_AP; } }
  public bool is_AN { get { return this._D is BloodType_AN; } }
  public bool is_BP { get { return this._D is BloodType_BP; } }
  public bool is_BN { get { return this._D is BloodType_BN; } }
  public bool is_ABP { get { return this._D is BloodType_ABP; } }
  public bool is_ABN { get { return this._D is BloodType_ABN; } }
  public bool is_OP { get { return this._D is BloodType_OP; } }
  public bool is_ON { get { return this._D is BloodType_ON; } }
  /// <summary>
  /// Yields the eight variants in declaration order, creating new instances on each enumeration.
  /// </summary>
  public static System.Collections.Generic.IEnumerable<BloodType> AllSingletonConstructors {
    get {
      yield return new BloodType(new BloodType_AP());
      yield return new BloodType(new BloodType_AN());
      yield return new BloodType(new BloodType_BP());
      yield return new BloodType(new BloodType_BN());
      yield return new BloodType(new BloodType_ABP());
      yield return new BloodType(new BloodType_ABN());
      yield return new BloodType(new BloodType_OP());
      yield return new BloodType(new BloodType_ON());
    }
  }
}
public class Blood  {
  /// <summary>
  /// suitablity and ordered keep their default of false, and blood__type has no variant, so it
  /// reads as AP through _D.
  /// </summary>
  public Blood() {
    this.blood__id = BigInteger.Zero;
    this.blood__type = new BloodType();
    this.volume = BigInteger.Zero;
    this.use__by__date = BigInteger.Zero;
    this.location = Sequence<char>.Empty;
    this.donor__name = Sequence<char>.Empty;
    this.donor__email = Sequence<char>.Empty;
  }
  /// <summary>
  /// Overwrites all nine fields. Main calls it right after each parameterless constructor, so an
  /// object is only complete after both calls.
  /// </summary>
  public void __ctor(BigInteger id, BloodType b, BigInteger v, bool s, BigInteger u, Sequence<char> l, Sequence<char> dn, Sequence<char> de, bool o)
  {
    (this).blood__id = id;
    (this).blood__type = b;
    (this).volume = v;
    (this).suitablity = s;
    (this).use__by__date = u;
    (this).location = l;
    (this).donor__name = dn;
    (this).donor__email = de;
    (this).ordered = o;
  }
  /// <summary>
  /// Sets ordered to true; in the shown code only __ctor can set it back to false.
  /// </summary>
  public void OrderBlood()
  {
    (this).ordered = true;
  }
  public bool suitablity;
  public bool ordered;
  public BigInteger blood__id;
  public BloodType blood__type;
  public BigInteger volume;
  public BigInteger use__by__date;
  public Sequence<char> location;
  public Sequence<char> donor__name;
  public Sequence<char> donor__email;
}

public class __default {
  /// <summary>
  /// Sorts a in place by volume, ascending when asc is true and descending otherwise. Each outer
  /// pass moves the largest (or, for descending, the smallest) remaining volume to index i by
  /// swapping neighbours. Only pairs that are strictly out of order swap, so equal volumes keep
  /// their relative order. A null array or a null element throws when it is read.
  /// </summary>
  public static void BubbleSortVolume(Blood[] a, bool asc)
  {
    BigInteger i = BigInteger.Zero;
    // For an empty array i starts at -1 and for one element at 0, so the outer loop never runs and
    // the array is left untouched.
    i = new BigInteger(a.Length) - new BigInteger(1);
    while ((i) > (new BigInteger(0))) {
      BigInteger j = BigInteger.Zero;
      j = new BigInteger(0);
      // j stops at i - 1, so j + 1 never goes past i, the last index not yet fixed in place.
      while ((j) < (i)) {
        // The condition sets the direction: with asc a pair swaps when the left volume is larger,
        // without it when the left volume is smaller. For example, volumes 4 then 3 swap when
        // sorting ascending but stay put when sorting descending.
        if (((asc) && ((((a)[(int)((j))]).volume) > (((a)[(int)(((j) + (new BigInteger(1))))]).volume))) || ((!(asc)) && ((((a)[(int)((j))]).volume) < (((a)[(int)(((j) + (new BigInteger(1))))]).volume)))) {
          // Both elements are read into temporaries before either slot is written, so the swap
          // does not overwrite one value with the other.
          var _rhs0 = ((a)[(int)(((j) + (new BigInteger(1))))]);
          var _rhs1 = ((a)[(int)((j))]);
          var _lhs0 = a;
          var _index0 = j;
          (_lhs0)[(int)((_index0))] = _rhs0;
          var _lhs1 = a;
          var _index1 = ((j) + (new BigInteger(1)));
          (_lhs1)[(int)((_index1))] = _rhs1;
        }
        j = (j) + (new BigInteger(1));
      }
      i = (i) - (new BigInteger(1));
    }
  }
  /// <summary>
  /// Builds four donations that differ in id, type, volume and use-by date, then prints their ids
  /// after each sort.
  /// </summary>
  public static void Main()
  {
    Blood blood1 = null;
    Blood _nw0 = new Blood();
    _nw0.__ctor(new BigInteger(1), new BloodType(new BloodType_AP()), new BigInteger(3), true, new BigInteger(100), Sequence<char>.FromString("MELVITRA"), Sequence<char>.FromString("John Doe"), Sequence<char>.FromString("Donor01@mail.example"), false);
    blood1 = _nw0;
    Blood bloodA = null;
    Blood _nw1 = new Blood();
    _nw1.__ctor(new BigInteger(2), new BloodType(new BloodType_AN()), new BigInteger(4), true, new BigInteger(90), Sequence<char>.FromString("MELVITRA"), Sequence<char>.FromString("Steve Doe"), Sequence<char>.FromString("Donor02@mail.example"), false);
    bloodA = _nw1;
    Blood bloodB = null;
    Blood _nw2 = new Blood();
    _nw2.__ctor(new BigInteger(3), new BloodType(new BloodType_BN()), new BigInteger(8), true, new BigInteger(70), Sequence<char>.FromString("MELVITRA"), Sequence<char>.FromString("Kate Doe"), Sequence<char>.FromString("Donor03@mail.example"), false);
    bloodB = _nw2;
    Blood bloodAB = null;
    Blood _nw3 = new Blood();
    _nw3.__ctor(new BigInteger(4), new BloodType(new BloodType_ABP()), new BigInteger(10), true, new BigInteger(60), Sequence<char>.FromString("MELVITRA"), Sequence<char>.FromString("David Doe"), Sequence<char>.FromString("Donor04@mail.example"), false);
    bloodAB = _nw3;
    Blood[] listOfDonations = null;
    // The array length matches the four donations, which fill indexes 0 to 3 below.
    Blood[] _nw4 = new Blood[(int)(new BigInteger(4))];
    listOfDonations = _nw4;
    // All four values are read before any slot is written. bloodA goes first and blood1 second, so
    // the array does not start in volume order.
    var _rhs0 = bloodA;
    var _rhs1 = blood1;
    var _rhs2 = bloodB;
    var _rhs3 = bloodAB;
    var _lhs0 = listOfDonations;
    var _index0 = new BigInteger(0);
    (_lhs0)[(int)((_index0))] = _rhs0;
    var _lhs1 = listOfDonations;
    var _index1 = new BigInteger(1);
    (_lhs1)[(int)((_index1))] = _rhs1;
    var _lhs2 = listOfDonations;
    var _index2 = new BigInteger(2);
    (_lhs2)[(int)((_index2))] = _rhs2;
    var _lhs3 = listOfDonations;
    var _index3 = new BigInteger(3);
    (_lhs3)[(int)((_index3))] = _rhs3;
    // Before this sort the volumes are 4, 3, 8, 10 (ids 2, 1, 3, 4). The first pass swaps only
    // indexes 0 and 1, and the later passes find nothing to swap, so this prints "1 2 3 4".
    __default.BubbleSortVolume(listOfDonations, true);
    System.Console.Out.Write(((listOfDonations)[(int)(new BigInteger(0))]).blood__id);
    System.Console.Out.Write(Sequence<char>.FromString(" "));
    System.Console.Out.Write(((listOfDonations)[(int)(new BigInteger(1))]).blood__id);
    System.Console.Out.Write(Sequence<char>.FromString(" "));
    System.Console.Out.Write(((listOfDonations)[(int)(new BigInteger(2))]).blood__id);
    System.Console.Out.Write(Sequence<char>.FromString(" "));
    System.Console.Out.Write(((listOfDonations)[(int)(new BigInteger(3))]).blood__id);
    System.Console.Out.Write(Sequence<char>.FromString("\n"));
    // Sorting the ascending result descending reverses it to volumes 10, 8, 4, 3, so this prints
    // "4 3 2 1".
    __default.BubbleSortVolume(listOfDonations, false);
    System.Console.Out.Write(((listOfDonations)[(int)(new BigInteger(0))]).blood__id);
    System.Console.Out.Write(Sequence<char>.FromString(" "));
    System.Console.Out.Write(((listOfDonations)[(int)(new BigInteger(1))]).blood__id);
    System.Console.Out.Write(Sequence<char>.FromString(" "));
    System.Console.Out.Write(((listOfDonations)[(int)(new BigInteger(2))]).blood__id);
    System.Console.Out.Write(Sequence<char>.FromString(" "));
    System.Console.Out.Write(((listOfDonations)[(int)(new BigInteger(3))]).blood__id);
    System.Console.Out.Write(Sequence<char>.FromString("\n"));
  }
}
