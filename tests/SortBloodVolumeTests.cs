/*
 * Exercises the Blood records and sort through xUnit facts: Main's printed output, stable
 * ascending and descending volume sorts, empty and one-element arrays, the OrderBlood flag, and
 * BloodType's eight variants. Unit builds a Blood whose fields are fixed except id and volume. Ids
 * reads the ids back, so orderings compare as plain int arrays. The Main fact redirects
 * Console.Out and restores it in finally so later tests print normally.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using Dafny;
using Xunit;

public class SortBloodVolumeTests {
  static Blood Unit(int id, int volume) {
    var b = new Blood();
    b.__ctor(new BigInteger(id), new BloodType(new BloodType_OP()), new BigInteger(volume), true, new BigInteger(30), Sequence<char>.FromString("MELVITRA"), Sequence<char>.FromString("Jane Doe"), Sequence<char>.FromString("Donor05@mail.example"), false);
    return b;
  }

  static int[] Ids(Blood[] a) {
    return a.Select(b => (int)b.blood__id).ToArray();
  }

  [Fact]
  public void MainPrintsBothSortedOrders() {
    var output = new StringWriter();
    var console = Console.Out;
    Console.SetOut(output);
    try {
      __default.Main();
    } finally {
      Console.SetOut(console);
    }
    Assert.Equal("1 2 3 4\n4 3 2 1\n", output.ToString());
  }

  [Fact]
  public void SortKeepsEqualVolumesInOrderBothWays() {
    // Ids 1 and 3 share volume 5, and ids 2 and 4 share volume 3. Ascending gives 2,4,1,3 only if
    // equal volumes keep their earlier order. Descending from that state then gives 1,3,2,4.
    var a = new[] { Unit(1, 5), Unit(2, 3), Unit(3, 5), Unit(4, 3) };
    __default.BubbleSortVolume(a, true);
    Assert.Equal(new[] { 2, 4, 1, 3 }, Ids(a));
    __default.BubbleSortVolume(a, false);
    Assert.Equal(new[] { 1, 3, 2, 4 }, Ids(a));
  }

  [Fact]
  public void SortLeavesEmptyAndSingleArraysAsTheyWere() {
    var empty = new Blood[0];
    __default.BubbleSortVolume(empty, true);
    Assert.Empty(empty);
    var one = Unit(7, 2);
    var single = new[] { one };
    __default.BubbleSortVolume(single, false);
    // Same checks that the very same reference stays in place.
    Assert.Same(one, single[0]);
  }

  [Fact]
  public void OrderBloodSetsOrderedAndKeepsIt() {
    var b = Unit(1, 3);
    Assert.False(b.ordered);
    b.OrderBlood();
    Assert.True(b.ordered);
    // A second call must leave the flag true rather than toggle it.
    b.OrderBlood();
    Assert.True(b.ordered);
  }

  [Fact]
  public void BloodTypeVariantsAreDistinctAndDefaultIsAP() {
    Assert.Equal(new BloodType(new BloodType_AP()), default(BloodType));
    Assert.True(default(BloodType).is_AP);
    var all = BloodType.AllSingletonConstructors.ToArray();
    Assert.Equal(8, all.Length);
    Assert.Equal(8, all.Select(t => t.ToString()).Distinct().Count());
    // A second enumeration lets equality be checked across separately obtained instances.
    var fresh = BloodType.AllSingletonConstructors.ToArray();
    for (int i = 0; i < 8; i++) {
      var t = all[i];
      var flags = new[] { t.is_AP, t.is_AN, t.is_BP, t.is_BN, t.is_ABP, t.is_ABN, t.is_OP, t.is_ON };
      // Exactly one flag is true, at the variant's own index.
      Assert.Equal(new[] { i }, Enumerable.Range(0, 8).Where(k => flags[k]));
      Assert.Equal(new[] { i }, Enumerable.Range(0, 8).Where(k => t.Equals(fresh[k])));
    }
  }
}
