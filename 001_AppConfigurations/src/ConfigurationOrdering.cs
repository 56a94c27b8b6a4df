/*
 * Gives BiConfiguration.Configuration records a field-by-field ordering, a hash and equality
 * tests, reading only their string fields. Ordering is lexicographic under string.CompareOrdinal,
 * from k through be, split into a chain of blocks. A block that takes n receives the previous
 * block's last comparison and only keeps going when that was a tie, so the first nonzero result
 * ends the walk and 0 means every compared field matched. A second chain, suffixed Tmp, repeats
 * the same field order and logic. HashConfiguration folds each field's hash into one running int
 * from be back to j, and the Equal methods form two && chains, one starting at j and one at k.
 */
using Microsoft.FSharp.Core;

namespace App.Configurations;

/// <summary>
/// Holds no fields, so every member depends only on its arguments. The trailing Unit parameter on
/// each method is never read, and internal calls pass null for it.
/// </summary>
internal static class ConfigurationOrdering
{

    /// <summary>
    /// Last block of the main compare chain. It compares ba, bb, bc, bd and be in turn and returns
    /// the first nonzero result.
    /// </summary>
    internal static int CompareBaToBe(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        int num;
        // CompareOrdinal orders by UTF-16 code unit, sorts a null before any non-null string and
        // treats two nulls as equal, so null fields need no separate check. Only the sign of the
        // result carries meaning, and it goes back up the chain unchanged.
        num = string.CompareOrdinal(@this.ba, obj.ba);
        // Returning separately on negative and positive leaves only an exact tie to fall through
        // to the next field.
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.bb, obj.bb);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.bc, obj.bc);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.bd, obj.bd);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        int num5 = string.CompareOrdinal(@this.be, obj.be);
        // Returned with no sign test, because be is the last field. A 0 here means the records
        // tied on every field the chain looked at.
        return num5;
    }

    /// <summary>
    /// n is the av result from CompareAqToAv, which never passes a negative value. For example, n =
    /// 3 returns 3 without reading any field. With n = 0 and aw equal on both sides, the method
    /// goes on to ax, then ay and az, and hands any remaining tie to CompareBaToBe.
    /// </summary>
    internal static int CompareAwToAz(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, int n, Unit unitVar1)
    {
        // A negative n also lands here, so a negative value from another caller is dropped and
        // replaced by the comparison of aw onward.
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.aw, obj.aw);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj2 = string.CompareOrdinal(@this.ax, obj.ax);
            if (obj2 < 0)
            {
                return obj2;
            }
            if (obj2 > 0)
            {
                return obj2;
            }
            int n2 = string.CompareOrdinal(@this.ay, obj.ay);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.az, obj.az);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            // All four fields tied, so the ba to be block gives the final answer.
            return CompareBaToBe(@this, obj, null);
        }
        // A positive n means av already ranked @this after obj, so no later field can change the
        // result.
        return n;
    }

    /// <summary>
    /// Compares aq, ar, at, au and av. The first four return as soon as they differ, but av returns
    /// here only when it is negative.
    /// </summary>
    internal static int CompareAqToAv(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        int num;
        num = string.CompareOrdinal(@this.aq, obj.aq);
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.ar, obj.ar);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.at, obj.at);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.au, obj.au);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        int num5 = string.CompareOrdinal(@this.av, obj.av);
        // A positive av result is not returned here. CompareAwToAz returns it through its own n >
        // 0 branch, which gives the same value.
        if (num5 < 0)
        {
            return num5;
        }
        // num5 is 0 or positive at this point. A 0 makes the next block compare aw onward, and a
        // positive value comes straight back.
        int n = CompareAwToAz(@this, obj, num5, null);
        return n;
    }

    /// <summary>
    /// Reached from CompareAhToAl with n holding the al result, which is never negative on that
    /// path. A positive n is returned. Otherwise am, an, ao and ap are compared, and a full tie
    /// goes on to CompareAqToAv.
    /// </summary>
    internal static int CompareAmToAp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, int n, Unit unitVar1)
    {
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.am, obj.am);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj2 = string.CompareOrdinal(@this.an, obj.an);
            if (obj2 < 0)
            {
                return obj2;
            }
            if (obj2 > 0)
            {
                return obj2;
            }
            int n2 = string.CompareOrdinal(@this.ao, obj.ao);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.ap, obj.ap);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            // Four ties in a row, so the aq to av block continues the walk.
            int n4 = CompareAqToAv(@this, obj, null);
            return n4;
        }
        return n;
    }

    /// <summary>
    /// Compares ah, ai, aj, ak and al in order. A difference in one of the first four returns at
    /// once. A negative al returns here, and a zero or positive al goes to CompareAmToAp as n.
    /// </summary>
    internal static int CompareAhToAl(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        int num;
        num = string.CompareOrdinal(@this.ah, obj.ah);
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.ai, obj.ai);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.aj, obj.aj);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.ak, obj.ak);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        int num5 = string.CompareOrdinal(@this.al, obj.al);
        if (num5 < 0)
        {
            return num5;
        }
        // Passing num5 rather than testing it again lets CompareAmToAp both return a positive al
        // result and continue on a tie.
        int n = CompareAmToAp(@this, obj, num5, null);
        return n;
    }

    /// <summary>
    /// n holds the ac result from CompareYToAc. A positive n is returned as the final answer.
    /// Otherwise ad, ae, af and ag are compared before CompareAhToAl takes over.
    /// </summary>
    internal static int CompareAdToAg(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, int n, Unit unitVar1)
    {
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.ad, obj.ad);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj2 = string.CompareOrdinal(@this.ae, obj.ae);
            if (obj2 < 0)
            {
                return obj2;
            }
            if (obj2 > 0)
            {
                return obj2;
            }
            int n2 = string.CompareOrdinal(@this.af, obj.af);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.ag, obj.ag);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            // The ad to ag fields all tied, so the next five-field block decides.
            int n4 = CompareAhToAl(@this, obj, null);
            return n4;
        }
        return n;
    }

    /// <summary>
    /// Compares y, z, aa, ab and ac. The ac result is treated like the last field of the other
    /// five-field blocks: negative returns, zero or positive moves on as n.
    /// </summary>
    internal static int CompareYToAc(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        int num;
        num = string.CompareOrdinal(@this.y, obj.y);
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.z, obj.z);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.aa, obj.aa);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.ab, obj.ab);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        int num5 = string.CompareOrdinal(@this.ac, obj.ac);
        if (num5 < 0)
        {
            return num5;
        }
        // num5 is never negative here, so CompareAdToAg either returns it or, on 0, keeps
        // comparing.
        int n = CompareAdToAg(@this, obj, num5, null);
        return n;
    }

    /// <summary>
    /// Called with n set to the t result from ComparePToT. A positive t decides the order and is
    /// returned. A tie leads to u, v, w, x, and after them to the y block.
    /// </summary>
    internal static int CompareUToX(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, int n, Unit unitVar1)
    {
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.u, obj.u);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj2 = string.CompareOrdinal(@this.v, obj.v);
            if (obj2 < 0)
            {
                return obj2;
            }
            if (obj2 > 0)
            {
                return obj2;
            }
            int n2 = string.CompareOrdinal(@this.w, obj.w);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.x, obj.x);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            // Reached only when t through x all tied.
            int n4 = CompareYToAc(@this, obj, null);
            return n4;
        }
        return n;
    }

    /// <summary>
    /// Compares p, q, r, s and t. The first four return on any difference. A negative t returns
    /// here, and a zero or positive t continues in CompareUToX.
    /// </summary>
    internal static int ComparePToT(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        int num;
        num = string.CompareOrdinal(@this.p, obj.p);
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.q, obj.q);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.r, obj.r);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.s, obj.s);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        int num5 = string.CompareOrdinal(@this.t, obj.t);
        if (num5 < 0)
        {
            return num5;
        }
        // A tie on t (num5 = 0) is what lets the walk reach u and beyond.
        int n = CompareUToX(@this, obj, num5, null);
        return n;
    }

    /// <summary>
    /// Entry point of the main chain, and no method in this class calls it. A positive n is
    /// returned at once. A zero or negative n starts the comparison at k, then l, m and o, and on
    /// through be. For example, with n = 0 and records that differ only in ax, control runs through
    /// every block down to CompareAwToAz, and that method returns the ax result.
    /// </summary>
    internal static int CompareKToO(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, int n, Unit unitVar1)
    {
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.k, obj.k);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj2 = string.CompareOrdinal(@this.l, obj.l);
            if (obj2 < 0)
            {
                return obj2;
            }
            if (obj2 > 0)
            {
                return obj2;
            }
            int n2 = string.CompareOrdinal(@this.m, obj.m);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.o, obj.o);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            // k, l, m and o tied, so the chain continues with the p block and does not come back
            // here.
            int n4 = ComparePToT(@this, obj, null);
            return n4;
        }
        return n;
    }

    /// <summary>
    /// Field for field the same as CompareBaToBe, with the second record named objTemp. It ends the
    /// Tmp chain started by CompareKToOTmp, and any change to the field order in one chain has to
    /// be made in the other for the two to rank records alike.
    /// </summary>
    internal static int CompareBaToBeTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, Unit unitVar1)
    {
        int num;
        num = string.CompareOrdinal(@this.ba, objTemp.ba);
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.bb, objTemp.bb);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.bc, objTemp.bc);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.bd, objTemp.bd);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        // be is last in the Tmp chain too, so its raw result, including 0, is returned.
        int num5 = string.CompareOrdinal(@this.be, objTemp.be);
        return num5;
    }

    /// <summary>
    /// Mirrors CompareAwToAz. n is the av result from CompareAqToAvTmp, a positive n is returned,
    /// and a tie compares aw, ax, ay and az before CompareBaToBeTmp.
    /// </summary>
    internal static int CompareAwToAzTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, int n, Unit unitVar1)
    {
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.aw, objTemp.aw);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj = string.CompareOrdinal(@this.ax, objTemp.ax);
            if (obj < 0)
            {
                return obj;
            }
            if (obj > 0)
            {
                return obj;
            }
            int n2 = string.CompareOrdinal(@this.ay, objTemp.ay);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.az, objTemp.az);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            // Every field from aw to az matched, so ba through be decide.
            int n4 = CompareBaToBeTmp(@this, objTemp, null);
            return n4;
        }
        return n;
    }

    /// <summary>
    /// Mirrors CompareAqToAv. It compares aq, ar, at, au and av, returns a negative av directly and
    /// passes a zero or positive av on as n.
    /// </summary>
    internal static int CompareAqToAvTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, Unit unitVar1)
    {
        int num;
        num = string.CompareOrdinal(@this.aq, objTemp.aq);
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.ar, objTemp.ar);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.at, objTemp.at);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.au, objTemp.au);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        int num5 = string.CompareOrdinal(@this.av, objTemp.av);
        if (num5 < 0)
        {
            return num5;
        }
        // num5 is 0 or positive here. CompareAwToAzTmp returns a positive value and continues on
        // 0.
        int n = CompareAwToAzTmp(@this, objTemp, num5, null);
        return n;
    }

    /// <summary>
    /// Mirrors CompareAmToAp. A positive n from al is returned, and a tie compares am, an, ao and
    /// ap, then CompareAqToAvTmp.
    /// </summary>
    internal static int CompareAmToApTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, int n, Unit unitVar1)
    {
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.am, objTemp.am);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj = string.CompareOrdinal(@this.an, objTemp.an);
            if (obj < 0)
            {
                return obj;
            }
            if (obj > 0)
            {
                return obj;
            }
            int n2 = string.CompareOrdinal(@this.ao, objTemp.ao);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.ap, objTemp.ap);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            int n4 = CompareAqToAvTmp(@this, objTemp, null);
            return n4;
        }
        return n;
    }

    /// <summary>
    /// Mirrors CompareAhToAl over ah, ai, aj, ak and al. A negative al returns here, and any other
    /// al result goes to CompareAmToApTmp.
    /// </summary>
    internal static int CompareAhToAlTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, Unit unitVar1)
    {
        int num;
        num = string.CompareOrdinal(@this.ah, objTemp.ah);
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.ai, objTemp.ai);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.aj, objTemp.aj);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.ak, objTemp.ak);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        int num5 = string.CompareOrdinal(@this.al, objTemp.al);
        if (num5 < 0)
        {
            return num5;
        }
        int n = CompareAmToApTmp(@this, objTemp, num5, null);
        return n;
    }

    /// <summary>
    /// Mirrors CompareAdToAg. n carries the ac result, a positive n is the answer, and a tie walks
    /// ad, ae, af and ag.
    /// </summary>
    internal static int CompareAdToAgTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, int n, Unit unitVar1)
    {
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.ad, objTemp.ad);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj = string.CompareOrdinal(@this.ae, objTemp.ae);
            if (obj < 0)
            {
                return obj;
            }
            if (obj > 0)
            {
                return obj;
            }
            int n2 = string.CompareOrdinal(@this.af, objTemp.af);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.ag, objTemp.ag);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            int n4 = CompareAhToAlTmp(@this, objTemp, null);
            return n4;
        }
        return n;
    }

    /// <summary>
    /// Mirrors CompareYToAc over y, z, aa, ab and ac. A negative ac returns here, and any other ac
    /// result is passed on as n.
    /// </summary>
    internal static int CompareYToAcTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, Unit unitVar1)
    {
        int num;
        num = string.CompareOrdinal(@this.y, objTemp.y);
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.z, objTemp.z);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.aa, objTemp.aa);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.ab, objTemp.ab);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        int num5 = string.CompareOrdinal(@this.ac, objTemp.ac);
        if (num5 < 0)
        {
            return num5;
        }
        int n = CompareAdToAgTmp(@this, objTemp, num5, null);
        return n;
    }

    /// <summary>
    /// Mirrors CompareUToX. A positive t result from ComparePToTTmp is returned, and a tie compares
    /// u, v, w and x before the y block.
    /// </summary>
    internal static int CompareUToXTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, int n, Unit unitVar1)
    {
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.u, objTemp.u);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj = string.CompareOrdinal(@this.v, objTemp.v);
            if (obj < 0)
            {
                return obj;
            }
            if (obj > 0)
            {
                return obj;
            }
            int n2 = string.CompareOrdinal(@this.w, objTemp.w);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.x, objTemp.x);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            int n4 = CompareYToAcTmp(@this, objTemp, null);
            return n4;
        }
        return n;
    }

    /// <summary>
    /// Mirrors ComparePToT over p, q, r, s and t. A negative t returns here, and any other t result
    /// goes on to CompareUToXTmp.
    /// </summary>
    internal static int ComparePToTTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, Unit unitVar1)
    {
        int num;
        num = string.CompareOrdinal(@this.p, objTemp.p);
        if (num < 0)
        {
            return num;
        }
        if (num > 0)
        {
            return num;
        }
        int num2 = string.CompareOrdinal(@this.q, objTemp.q);
        if (num2 < 0)
        {
            return num2;
        }
        if (num2 > 0)
        {
            return num2;
        }
        int num3 = string.CompareOrdinal(@this.r, objTemp.r);
        if (num3 < 0)
        {
            return num3;
        }
        if (num3 > 0)
        {
            return num3;
        }
        int num4 = string.CompareOrdinal(@this.s, objTemp.s);
        if (num4 < 0)
        {
            return num4;
        }
        if (num4 > 0)
        {
            return num4;
        }
        int num5 = string.CompareOrdinal(@this.t, objTemp.t);
        if (num5 < 0)
        {
            return num5;
        }
        int n = CompareUToXTmp(@this, objTemp, num5, null);
        return n;
    }

    /// <summary>
    /// Entry point of the Tmp chain, and nothing in this class calls it. It acts like CompareKToO:
    /// a positive n returns unchanged, and zero or negative n compares k, l, m, o and then every
    /// later block through be.
    /// </summary>
    internal static int CompareKToOTmp(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration objTemp, int n, Unit unitVar1)
    {
        if (n <= 0)
        {
            int @this2;
            @this2 = string.CompareOrdinal(@this.k, objTemp.k);
            if (@this2 < 0)
            {
                return @this2;
            }
            if (@this2 > 0)
            {
                return @this2;
            }
            int obj = string.CompareOrdinal(@this.l, objTemp.l);
            if (obj < 0)
            {
                return obj;
            }
            if (obj > 0)
            {
                return obj;
            }
            int n2 = string.CompareOrdinal(@this.m, objTemp.m);
            if (n2 < 0)
            {
                return n2;
            }
            if (n2 > 0)
            {
                return n2;
            }
            int n3 = string.CompareOrdinal(@this.o, objTemp.o);
            if (n3 < 0)
            {
                return n3;
            }
            if (n3 > 0)
            {
                return n3;
            }
            // k through o tied, so the p block carries the comparison on.
            int n4 = ComparePToTTmp(@this, objTemp, null);
            return n4;
        }
        return n;
    }

    /// <summary>
    /// Folds every field's hash into one int, starting from 0 and going from be back to j, with a
    /// null field counted as 0. Each step computes next = -1640531527 + (fieldHash + ((prev
    /// &lt;&lt; 6) + (prev &gt;&gt; 2))), so each field's value is shifted through all later steps.
    /// Swapping the values of two fields therefore usually changes the result. The fields covered
    /// are exactly those EqualJToS compares, so records it calls equal get equal hashes.
    /// </summary>
    internal static int HashConfiguration(BiConfiguration.Configuration @this,
        Unit unitVar1)
    {
        int num = 0;
        string text1;
        int num2;
        int num3;
        string text2;
        int num4;
        int num5;
        string text3;
        int num6;
        int num7;
        string text4;
        int num8;
        int num9;
        // Fields are read in reverse declaration order, and a change to this order changes every
        // hash produced.
        text1 = @this.be;
        // A null field contributes 0 and is never dereferenced. An empty string goes through
        // GetHashCode like any other value.
        if (text1 == null)
        {
            num2 = 0;
        }
        else
        {
            num2 = text1.GetHashCode();
        }
        // num is 0 here, so both shift terms vanish and num3 is -1640531527 plus be's hash. If be
        // is null, num3 is exactly -1640531527. The sums can go past int range, and in C#'s
        // default unchecked context they wrap instead of throwing.
        num3 = -1640531527 + (num2 + ((num << 6) + (num >> 2)));

        text2 = @this.bd;
        if (text2 == null)
        {
            num4 = 0;
        }
        else
        {
            num4 = text2.GetHashCode();
        }
        // From here on the previous running value feeds both shifts. The >> on an int is an
        // arithmetic shift, so a negative running value keeps its sign in the shifted term. For
        // example, with bd null, num5 = -1640531527 + ((num3 << 6) + (num3 >> 2)).
        num5 = -1640531527 + (num4 + ((num3 << 6) + (num3 >> 2)));
        text3 = @this.bc;
        if (text3 == null)
        {
            num6 = 0;
        }
        else
        {
            num6 = text3.GetHashCode();
        }
        num7 = -1640531527 + (num6 + ((num5 << 6) + (num5 >> 2)));
        text4 = @this.bb;
        if (text4 == null)
        {
            num8 = 0;
        }
        else
        {
            num8 = text4.GetHashCode();
        }
        // After bb the running value num9 is carried into the next group, where one reused text
        // variable serves ba through al.
        num9 = -1640531527 + (num8 + ((num7 << 6) + (num7 >> 2)));
        string text;
        int num10;
        int num11;
        int num12;
        int num13;
        int num14;
        int num15;
        int num16;
        int num17;
        int num18;
        int num19;
        int num20;
        int num21;
        int num22;
        int num23;
        int num24;
        int num25;
        int num26;
        int num27;
        int num28;
        int num29;
        int num30;
        int num31;
        int num32;
        int num33;
        int num34;
        int num35;
        int num36;
        int num37;
        int num38;
        int num39;
        // Only the locals change from block to block, and the step formula and the null-as-0 rule
        // stay the same.
        text = @this.ba;
        if (text == null)
        {
            num10 = 0;
        }
        else
        {
            num10 = text.GetHashCode();
        }
        num11 = -1640531527 + (num10 + ((num9 << 6) + (num9 >> 2)));
        text = @this.az;
        if (text == null)
        {
            num12 = 0;
        }
        else
        {
            num12 = text.GetHashCode();
        }
        num13 = -1640531527 + (num12 + ((num11 << 6) + (num11 >> 2)));
        text = @this.ay;
        if (text == null)
        {
            num14 = 0;
        }
        else
        {
            num14 = text.GetHashCode();
        }
        num15 = -1640531527 + (num14 + ((num13 << 6) + (num13 >> 2)));
        text = @this.ax;
        if (text == null)
        {
            num16 = 0;
        }
        else
        {
            num16 = text.GetHashCode();
        }
        num17 = -1640531527 + (num16 + ((num15 << 6) + (num15 >> 2)));
        text = @this.aw;
        if (text == null)
        {
            num18 = 0;
        }
        else
        {
            num18 = text.GetHashCode();
        }
        num19 = -1640531527 + (num18 + ((num17 << 6) + (num17 >> 2)));
        text = @this.av;
        if (text == null)
        {
            num20 = 0;
        }
        else
        {
            num20 = text.GetHashCode();
        }
        num21 = -1640531527 + (num20 + ((num19 << 6) + (num19 >> 2)));
        text = @this.au;
        if (text == null)
        {
            num22 = 0;
        }
        else
        {
            num22 = text.GetHashCode();
        }
        num23 = -1640531527 + (num22 + ((num21 << 6) + (num21 >> 2)));    
        text = @this.at;
        if (text == null)
        {
            num24 = 0;
        }
        else
        {
            num24 = text.GetHashCode();
        }
        num25 = -1640531527 + (num24 + ((num23 << 6) + (num23 >> 2)));
        text = @this.ar;
        if (text == null)
        {
            num26 = 0;
        }
        else
        {
            num26 = text.GetHashCode();
        }
        num27 = -1640531527 + (num26 + ((num25 << 6) + (num25 >> 2)));
        text = @this.aq;
        if (text == null)
        {
            num28 = 0;
        }
        else
        {
            num28 = text.GetHashCode();
        }
        num29 = -1640531527 + (num28 + ((num27 << 6) + (num27 >> 2)));
        text = @this.ap;
        if (text == null)
        {
            num30 = 0;
        }
        else
        {
            num30 = text.GetHashCode();
        }
        num31 = -1640531527 + (num30 + ((num29 << 6) + (num29 >> 2)));
        text = @this.ao;
        if (text == null)
        {
            num32 = 0;
        }
        else
        {
            num32 = text.GetHashCode();
        }
        num33 = -1640531527 + (num32 + ((num31 << 6) + (num31 >> 2)));
        text = @this.an;
        if (text == null)
        {
            num34 = 0;
        }
        else
        {
            num34 = text.GetHashCode();
        }
        num35 = -1640531527 + (num34 + ((num33 << 6) + (num33 >> 2)));
        text = @this.am;
        if (text == null)
        {
            num36 = 0;
        }
        else
        {
            num36 = text.GetHashCode();
        }
        num37 = -1640531527 + (num36 + ((num35 << 6) + (num35 >> 2)));
        text = @this.al;
        if (text == null)
        {
            num38 = 0;
        }
        else
        {
            num38 = text.GetHashCode();
        }
        // num39 holds the combined hash of be down to al and seeds the ak to v group.
        num39 = -1640531527 + (num38 + ((num37 << 6) + (num37 >> 2)));

        int num40;
        int num41;
        int num42;
        int num43;
        int num44;
        int num45;
        int num46;
        int num47;
        int num48;
        int num49;
        int num50;
        int num51;
        int num52;
        int num53;
        int num54;
        int num55;
        int num56;
        int num57;
        int num58;
        int num59;
        int num60;
        int num61;
        int num62;
        int num63;
        int num64;
        int num65;
        int num66;
        int num67;
        int num68;
        int num69;
        int num70;
        // Continues the fold with ak, aj and so on down to v, each step consuming the value made
        // by the step before.
        text = @this.ak;
        if (text == null)
        {
            num40 = 0;
        }
        else
        {
            num40 = text.GetHashCode();
        }
        num41 = -1640531527 + (num40 + ((num39 << 6) + (num39 >> 2)));
        text = @this.aj;
        if (text == null)
        {
            num42 = 0;
        }
        else
        {
            num42 = text.GetHashCode();
        }
        num43 = -1640531527 + (num42 + ((num41 << 6) + (num41 >> 2)));
        text = @this.ai;
        if (text == null)
        {
            num44 = 0;
        }
        else
        {
            num44 = text.GetHashCode();
        }
        num45 = -1640531527 + (num44 + ((num43 << 6) + (num43 >> 2)));
        text = @this.ah;
        if (text == null)
        {
            num46 = 0;
        }
        else
        {
            num46 = text.GetHashCode();
        }
        num47 = -1640531527 + (num46 + ((num45 << 6) + (num45 >> 2)));
        text = @this.ag;
        if (text == null)
        {
            num48 = 0;
        }
        else
        {
            num48 = text.GetHashCode();
        }
        num49 = -1640531527 + (num48 + ((num47 << 6) + (num47 >> 2)));
        text = @this.af;
        if (text == null)
        {
            num50 = 0;
        }
        else
        {
            num50 = text.GetHashCode();
        }
        num51 = -1640531527 + (num50 + ((num49 << 6) + (num49 >> 2)));
        text = @this.ae;
        if (text == null)
        {
            num52 = 0;
        }
        else
        {
            num52 = text.GetHashCode();
        }
        num53 = -1640531527 + (num52 + ((num51 << 6) + (num51 >> 2)));
        text = @this.ad;
        if (text == null)
        {
            num54 = 0;
        }
        else
        {
            num54 = text.GetHashCode();
        }
        num55 = -1640531527 + (num54 + ((num53 << 6) + (num53 >> 2)));
        text = @this.ac;
        if (text == null)
        {
            num56 = 0;
        }
        else
        {
            num56 = text.GetHashCode();
        }
        num57 = -1640531527 + (num56 + ((num55 << 6) + (num55 >> 2)));
        text = @this.ab;
        if (text == null)
        {
            num58 = 0;
        }
        else
        {
            num58 = text.GetHashCode();
        }
        num59 = -1640531527 + (num58 + ((num57 << 6) + (num57 >> 2)));
        text = @this.aa;
        if (text == null)
        {
            num60 = 0;
        }
        else
        {
            num60 = text.GetHashCode();
        }
        num61 = -1640531527 + (num60 + ((num59 << 6) + (num59 >> 2)));
        text = @this.z;
        if (text == null)
        {
            num62 = 0;
        }
        else
        {
            num62 = text.GetHashCode();
        }
        num63 = -1640531527 + (num62 + ((num61 << 6) + (num61 >> 2)));
        text = @this.y;
        if (text == null)
        {
            num64 = 0;
        }
        else
        {
            num64 = text.GetHashCode();
        }
        num65 = -1640531527 + (num64 + ((num63 << 6) + (num63 >> 2)));
        text = @this.x;
        if (text == null)
        {
            num66 = 0;
        }
        else
        {
            num66 = text.GetHashCode();
        }
        num67 = -1640531527 + (num66 + ((num65 << 6) + (num65 >> 2)));
        text = @this.w;
        if (text == null)
        {
            num68 = 0;
        }
        else
        {
            num68 = text.GetHashCode();
        }
        num69 = -1640531527 + (num68 + ((num67 << 6) + (num67 >> 2)));
        text = @this.v;
        if (text == null)
        {
            num70 = 0;
        }
        else
        {
            num70 = text.GetHashCode();
        }
        // num71 covers every field from be to v and becomes prev for the last group, u down to j.
        int num71 = -1640531527 + (num70 + ((num69 << 6) + (num69 >> 2)));
        string text5;
        int num72;
        int num73;
        int num74;
        int num75;
        int num76;
        int num77;
        int num78;
        int num79;
        int num80;
        int num81;
        int num82;
        int num83;
        int num84;
        int num85;
        int num86;
        int num87;
        int num88;
        int num89;
        int num90;
        int num91;
        int num92;

        // Last group: u, t, s, r, q, p, o, m, l, k and finally j.
        text5 = @this.u;
        if (text5 == null)
        {
            num72 = 0;
        }
        else
        {
            num72 = text5.GetHashCode();
        }
        num73 = -1640531527 + (num72 + ((num71 << 6) + (num71 >> 2)));
        text5 = @this.t;
        if (text5 == null)
        {
            num74 = 0;
        }
        else
        {
            num74 = text5.GetHashCode();
        }
        num75 = -1640531527 + (num74 + ((num73 << 6) + (num73 >> 2)));
        text5 = @this.s;
        if (text5 == null)
        {
            num76 = 0;
        }
        else
        {
            num76 = text5.GetHashCode();
        }
        num77 = -1640531527 + (num76 + ((num75 << 6) + (num75 >> 2)));
        text5 = @this.r;
        if (text5 == null)
        {
            num78 = 0;
        }
        else
        {
            num78 = text5.GetHashCode();
        }
        num79 = -1640531527 + (num78 + ((num77 << 6) + (num77 >> 2)));
        text5 = @this.q;
        if (text5 == null)
        {
            num80 = 0;
        }
        else
        {
            num80 = text5.GetHashCode();
        }
        num81 = -1640531527 + (num80 + ((num79 << 6) + (num79 >> 2)));
        text5 = @this.p;
        if (text5 == null)
        {
            num82 = 0;
        }
        else
        {
            num82 = text5.GetHashCode();
        }
        num83 = -1640531527 + (num82 + ((num81 << 6) + (num81 >> 2)));
        text5 = @this.o;
        if (text5 == null)
        {
            num84 = 0;
        }
        else
        {
            num84 = text5.GetHashCode();
        }
        num85 = -1640531527 + (num84 + ((num83 << 6) + (num83 >> 2)));
        text5 = @this.m;
        if (text5 == null)
        {
            num86 = 0;
        }
        else
        {
            num86 = text5.GetHashCode();
        }
        num87 = -1640531527 + (num86 + ((num85 << 6) + (num85 >> 2)));
        text5 = @this.l;
        if (text5 == null)
        {
            num88 = 0;
        }
        else
        {
            num88 = text5.GetHashCode();
        }
        num89 = -1640531527 + (num88 + ((num87 << 6) + (num87 >> 2)));
        text5 = @this.k;
        if (text5 == null)
        {
            num90 = 0;
        }
        else
        {
            num90 = text5.GetHashCode();
        }
        num91 = -1640531527 + (num90 + ((num89 << 6) + (num89 >> 2)));
        text5 = @this.j;
        if (text5 == null)
        {
            num92 = 0;
        }
        else
        {
            num92 = text5.GetHashCode();
        }
        // j is folded last, so num93 depends on every field and is returned as is.
        int num93 = -1640531527 + (num92 + ((num91 << 6) + (num91 >> 2)));
        return num93;
    }

    /// <summary>
    /// Tail of the chain that starts at k. Static string.Equals compares ordinally, counts two
    /// nulls as equal and null against non-null as unequal, and &amp;&amp; stops at the first
    /// mismatch.
    /// </summary>
    internal static bool EqualAwToBe(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.aw, obj.aw) && string.Equals(@this.ax, obj.ax)
            && string.Equals(@this.ay, obj.ay) && string.Equals(@this.az, obj.az)
            && string.Equals(@this.ba, obj.ba) && string.Equals(@this.bb, obj.bb)
            && string.Equals(@this.bc, obj.bc) && string.Equals(@this.bd, obj.bd)
            && string.Equals(@this.be, obj.be);
    }

    /// <summary>
    /// Checks am through av, then hands the rest to EqualAwToBe. A false on any field skips all
    /// later ones.
    /// </summary>
    internal static bool EqualAmToAv(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.am, obj.am) && string.Equals(@this.an, obj.an)
            && string.Equals(@this.ao, obj.ao) && string.Equals(@this.ap, obj.ap)
            && string.Equals(@this.aq, obj.aq) && string.Equals(@this.ar, obj.ar)
            && string.Equals(@this.at, obj.at) && string.Equals(@this.au, obj.au)
            && string.Equals(@this.av, obj.av) && EqualAwToBe(@this, obj, null);
    }

    /// <summary>
    /// Checks ad through al before EqualAmToAv. Each block covers nine fields and then delegates.
    /// </summary>
    internal static bool EqualAdToAl(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.ad, obj.ad) && string.Equals(@this.ae, obj.ae)
            && string.Equals(@this.af, obj.af) && string.Equals(@this.ag, obj.ag)
            && string.Equals(@this.ah, obj.ah) && string.Equals(@this.ai, obj.ai)
            && string.Equals(@this.aj, obj.aj) && string.Equals(@this.ak, obj.ak)
            && string.Equals(@this.al, obj.al) && EqualAmToAv(@this, obj, null);
    }

    /// <summary>
    /// Checks u through ac, then EqualAdToAl.
    /// </summary>
    internal static bool EqualUToAc(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.u, obj.u) && string.Equals(@this.v, obj.v)
            && string.Equals(@this.w, obj.w) && string.Equals(@this.x, obj.x)
            && string.Equals(@this.y, obj.y) && string.Equals(@this.z, obj.z)
            && string.Equals(@this.aa, obj.aa) && string.Equals(@this.ab, obj.ab)
            && string.Equals(@this.ac, obj.ac) && EqualAdToAl(@this, obj, null);
    }

    /// <summary>
    /// Entry point of the equality chain that starts at k. It covers k through be across five
    /// blocks. A true result here goes with a 0 from CompareKToO called with n = 0, because both
    /// walk the same fields with ordinal rules and the same null handling.
    /// </summary>
    internal static bool EqualKToT(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.k, obj.k) && string.Equals(@this.l, obj.l)
            && string.Equals(@this.m, obj.m) && string.Equals(@this.o, obj.o)
            && string.Equals(@this.p, obj.p) && string.Equals(@this.q, obj.q)
            && string.Equals(@this.r, obj.r) && string.Equals(@this.s, obj.s)
            && string.Equals(@this.t, obj.t) && EqualUToAc(@this, obj, null);
    }

    /// <summary>
    /// Tail of the chain that starts at j. Its blocks sit one field earlier than the k-based ones,
    /// here av through be against aw through be, but together they cover the same fields from k
    /// onward.
    /// </summary>
    internal static bool EqualAvToBe(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.av, obj.av) && string.Equals(@this.aw, obj.aw)
            && string.Equals(@this.ax, obj.ax) && string.Equals(@this.ay, obj.ay)
            && string.Equals(@this.az, obj.az) && string.Equals(@this.ba, obj.ba)
            && string.Equals(@this.bb, obj.bb) && string.Equals(@this.bc, obj.bc)
            && string.Equals(@this.bd, obj.bd) && string.Equals(@this.be, obj.be);
    }

    /// <summary>
    /// Checks al through au, then EqualAvToBe.
    /// </summary>
    internal static bool EqualAlToAu(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.al, obj.al) && string.Equals(@this.am, obj.am)
            && string.Equals(@this.an, obj.an) && string.Equals(@this.ao, obj.ao)
            && string.Equals(@this.ap, obj.ap) && string.Equals(@this.aq, obj.aq)
            && string.Equals(@this.ar, obj.ar) && string.Equals(@this.at, obj.at)
            && string.Equals(@this.au, obj.au) && EqualAvToBe(@this, obj, null);
    }

    /// <summary>
    /// Checks ac through ak, then EqualAlToAu.
    /// </summary>
    internal static bool EqualAcToAk(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.ac, obj.ac) && string.Equals(@this.ad, obj.ad)
            && string.Equals(@this.ae, obj.ae) && string.Equals(@this.af, obj.af)
            && string.Equals(@this.ag, obj.ag) && string.Equals(@this.ah, obj.ah)
            && string.Equals(@this.ai, obj.ai) && string.Equals(@this.aj, obj.aj)
            && string.Equals(@this.ak, obj.ak) && EqualAlToAu(@this, obj, null);
    }

    /// <summary>
    /// Checks t through ab, then EqualAcToAk.
    /// </summary>
    internal static bool EqualTToAb(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.t, obj.t) && string.Equals(@this.u, obj.u)
            && string.Equals(@this.v, obj.v) && string.Equals(@this.w, obj.w)
            && string.Equals(@this.x, obj.x) && string.Equals(@this.y, obj.y)
            && string.Equals(@this.z, obj.z) && string.Equals(@this.aa, obj.aa)
            && string.Equals(@this.ab, obj.ab) && EqualAcToAk(@this, obj, null);
    }

    /// <summary>
    /// Entry point of the chain that starts at j. It checks j through s, then continues through
    /// EqualTToAb, EqualAcToAk, EqualAlToAu and EqualAvToBe. That is the same field set
    /// HashConfiguration folds, so any two records this returns true for also hash alike.
    /// </summary>
    internal static bool EqualJToS(BiConfiguration.Configuration @this,
        BiConfiguration.Configuration obj, Unit unitVar1)
    {
        return string.Equals(@this.j, obj.j) && string.Equals(@this.k, obj.k)
            && string.Equals(@this.l, obj.l) && string.Equals(@this.m, obj.m)
            && string.Equals(@this.o, obj.o) && string.Equals(@this.p, obj.p)
            && string.Equals(@this.q, obj.q) && string.Equals(@this.r, obj.r)
            && string.Equals(@this.s, obj.s) && EqualTToAb(@this, obj, null);
    }
}
