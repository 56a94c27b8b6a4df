/*
 * Checks Configuration's ordering, equality and hashing. Each instance has "same" in every field
 * except the ones a test sets. The cases cover the first and last fields and some between, null
 * and letter case under ordinal rules, a null argument, dictionary lookup, and agreement between
 * CompareTo and the IStructuralComparable path.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BiConfiguration;
using Xunit;

namespace DomainConnector.Tests;

public class ConfigurationTests
{
    // 46 fields, j first and be last; index 0 is j, 1 is k, 45 is be.
    private static Configuration Make(params (int index, string value)[] set)
    {
        // An object array because ConstructorInfo.Invoke takes object[]; a null set here stays
        // null in the built instance.
        var fields = Enumerable.Repeat("same", 46).Cast<object>().ToArray();
        foreach (var (index, value) in set) fields[index] = value;
        // Configuration declares one public constructor, so index 0 is that constructor, and its
        // 46 parameters take the array in order.
        return (Configuration)typeof(Configuration).GetConstructors()[0].Invoke(fields);
    }

    [Fact]
    public void EarliestDifferingFieldDecidesTheOrder()
    {
        Assert.True(Make((0, "a"), (1, "z")).CompareTo(Make((0, "b"), (1, "a"))) < 0);
        Assert.True(Make((1, "a"), (45, "z")).CompareTo(Make((1, "b"), (45, "a"))) < 0);
        Assert.True(Make((1, "b"), (45, "a")).CompareTo(Make((1, "a"), (45, "z"))) > 0);
        Assert.True(Make((45, "a")).CompareTo(Make((45, "b"))) < 0);
        Assert.Equal(0, Make().CompareTo(Make()));
    }

    [Fact]
    public void NullSortsFirstAndStringsCompareOrdinally()
    {
        // Field 3 is null on one side and empty on the other; null sorts first.
        Assert.True(Make((3, null)).CompareTo(Make((3, ""))) < 0);
        Assert.True(Make((0, "B")).CompareTo(Make((0, "a"))) < 0);
        Assert.True(Make((20, "B")).CompareTo(Make((20, "a"))) < 0);
        Assert.True(Make().CompareTo((Configuration)null) > 0);
    }

    [Fact]
    public void EqualsAndHashAgreeAndSeeTheLastField()
    {
        var dictionary = new Dictionary<Configuration, int> { [Make((10, "x"))] = 1 };
        Assert.True(dictionary.ContainsKey(Make((10, "x"))));
        Assert.True(Make((10, "x")).Equals((object)Make((10, "x"))));
        Assert.True(((IStructuralEquatable)Make()).Equals(Make(), EqualityComparer<object>.Default));
        Assert.False(Make((45, "x")).Equals(Make((45, "y"))));
        Assert.False(((IStructuralEquatable)Make((45, "x"))).Equals(Make((45, "y")), EqualityComparer<object>.Default));
        Assert.False(Make((0, "x")).Equals(Make((0, "y"))));
        Assert.NotEqual(Make((45, "x")).GetHashCode(), Make((45, "y")).GetHashCode());
    }

    [Fact]
    public void ComparerPathGivesTheSameOrderAsCompareTo()
    {
        var items = new[]
        {
            Make((0, "b")), Make((0, "a"), (45, "z")), Make((0, "a"), (2, "B")), Make((0, "a"), (2, "a")),
            Make((30, null)), Make((44, "Q")), Make((0, "a"))
        };
        var byCompareTo = items.OrderBy(c => c, Comparer<Configuration>.Create((x, y) => x.CompareTo(y))).ToList();
        var byComparer = items.OrderBy(c => c, Comparer<Configuration>.Create(
            (x, y) => ((IStructuralComparable)x).CompareTo(y, Comparer<object>.Default))).ToList();
        Assert.Equal(byCompareTo, byComparer);
        // Trace: items 2, 3 and 6 share j "a" and differ first at field 2, where 'B' < 'a' < 's'
        // of "same". Item 1 differs from 6 only at field 45, where "same" < "z". Item 0's j "b" is
        // below "same". Item 4 beats 5 at field 30, where null comes first.
        Assert.Equal(new[] { 2, 3, 6, 1, 0, 4, 5 }.Select(i => items[i]), byCompareTo);
    }
}
