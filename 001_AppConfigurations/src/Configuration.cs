/*
 * Gives a flat record of 46 readonly strings value semantics, so it can be sorted and used as a
 * dictionary key. Each comparison or equality check first looks at field j where the code does so,
 * then hands both objects to a ConfigurationOrdering helper for the rest, with null as that
 * helper's last argument. The generic, object and IStructuralComparable CompareTo forms sort a
 * null argument after any instance. The object forms cast, so an argument of another type throws
 * InvalidCastException.
 */
using System;
using System.Collections;
using App.Configurations;
using Microsoft.FSharp.Core;

namespace BiConfiguration;

/// <summary>
/// A record of string fields. Ordering, equality and hashing hand on to ConfigurationOrdering,
/// in the manner of Connector.ConnectorError.
/// </summary>
[Serializable]
public sealed class Configuration : IEquatable<Configuration>, IStructuralEquatable, IComparable<Configuration>, IComparable, IStructuralComparable
{
    /// <summary>
    /// Set only by the constructor, in the order of its parameters. Code that builds one by
    /// position, as the tests do through reflection, depends on that order: j is at index 0 and be
    /// at index 45.
    /// </summary>
    public readonly string j;
    public readonly string k;
    public readonly string l;
    public readonly string m;
    public readonly string o;
    public readonly string p;
    public readonly string q;
    public readonly string r;
    public readonly string s;
    public readonly string t;
    public readonly string u;
    public readonly string v;
    public readonly string w;
    public readonly string x;
    public readonly string y;
    public readonly string z;
    public readonly string aa;
    public readonly string ab;
    public readonly string ac;
    public readonly string ad;
    public readonly string ae;
    public readonly string af;
    public readonly string ag;
    public readonly string ah;
    public readonly string ai;
    public readonly string aj;
    public readonly string ak;
    public readonly string al;
    public readonly string am;
    public readonly string an;
    public readonly string ao;
    public readonly string ap;
    public readonly string aq;
    public readonly string ar;
    public readonly string at;
    public readonly string au;
    public readonly string av;
    public readonly string aw;
    public readonly string ax;
    public readonly string ay;
    public readonly string az;
    public readonly string ba;
    public readonly string bb;
    public readonly string bc;
    public readonly string bd;
    public readonly string be;

    /// <summary>
    /// Stores each argument unchecked in the field of the same name; null and empty strings are
    /// kept as given.
    /// </summary>
    public Configuration(string j, string k, string l, string m, string o, string p, string q, string r, string s, string t, string u, string v, string w, string x, string y, string z, string aa, string ab, string ac, string ad, string ae, string af, string ag, string ah, string ai, string aj, string ak, string al, string am, string an, string ao, string ap, string aq, string ar, string at, string au, string av, string aw, string ax, string ay, string az, string ba, string bb, string bc, string bd, string be)
    {
        this.j = j;
        this.k = k;
        this.l = l;
        this.m = m;
        this.o = o;
        this.p = p;
        this.q = q;
        this.r = r;
        this.s = s;
        this.t = t;
        this.u = u;
        this.v = v;
        this.w = w;
        this.x = x;
        this.y = y;
        this.z = z;
        this.aa = aa;
        this.ab = ab;
        this.ac = ac;
        this.ad = ad;
        this.ae = ae;
        this.af = af;
        this.ag = ag;
        this.ah = ah;
        this.ai = ai;
        this.aj = aj;
        this.ak = ak;
        this.al = al;
        this.am = am;
        this.an = an;
        this.ao = ao;
        this.ap = ap;
        this.aq = aq;
        this.ar = ar;
        this.at = at;
        this.au = au;
        this.av = av;
        this.aw = aw;
        this.ax = ax;
        this.ay = ay;
        this.az = az;
        this.ba = ba;
        this.bb = bb;
        this.bc = bc;
        this.bd = bd;
        this.be = be;
    }

    public int CompareTo(Configuration obj)
    {
        // A null argument sorts before this instance.
        if (obj == null) return 1;
        // Ordinal comparison, so "B" sorts before "a", and a null j sorts before any string.
        int num = string.CompareOrdinal(this.j, obj.j);
        // A negative result on j decides at once. A zero or positive result goes, with both
        // objects, to CompareKToO, which returns the final answer.
        if (num < 0) return num;
        return ConfigurationOrdering.CompareKToO(this, obj, num, null);
    }

    public int CompareTo(object obj) => CompareTo((Configuration)obj);

    public int CompareTo(object obj, IComparer comp)
    {
        // The cast comes before the null test. A null argument still reaches the test below, but
        // an argument of another type throws here.
        Configuration objTemp = (Configuration)obj;
        if (obj == null) return 1;
        int num = string.CompareOrdinal(this.j, objTemp.j);
        if (num < 0) return num;
        // comp is not passed on; this path orders through CompareKToOTmp instead of CompareKToO.
        return ConfigurationOrdering.CompareKToOTmp(this, objTemp, num, null);
    }

    /// <summary>
    /// comp is not passed on, so every comparer, including the one GetHashCode() supplies, gives
    /// the same hash.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) => ConfigurationOrdering.HashConfiguration(this, null);

    public override int GetHashCode() => GetHashCode(LanguagePrimitives.GenericEqualityComparer);

    public bool Equals(object obj, IEqualityComparer comp) =>
        obj is Configuration other && ConfigurationOrdering.EqualJToS(this, other, null);

    /// <summary>
    /// string.Equals on j is ordinal, and a null j equals only a null j.
    /// </summary>
    public bool Equals(Configuration obj) =>
        obj != null && string.Equals(this.j, obj.j) && ConfigurationOrdering.EqualKToT(this, obj, null);

    public override bool Equals(object obj) => Equals(obj as Configuration);
}
