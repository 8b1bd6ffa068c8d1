/*
 * Uses reflection to confirm that ctVList's CoClass attribute names ctVListClass, which implements
 * ctVList with a fixed GUID and matches each _DVList method by signature and DispId.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using VlistLib;
using Xunit;

public class ControlTests
{
    [Fact]
    public void NewCtVListReachesEveryDVListMemberOfTheControl()
    {
        Type coClass = typeof(ctVList).GetCustomAttribute<CoClassAttribute>().CoClass;
        Assert.Equal(typeof(ctVListClass), coClass);
        Assert.Contains(typeof(ctVList), coClass.GetInterfaces());
        Assert.Equal(new Guid("938E66C5-0852-11D3-9441-444553540000"), coClass.GUID);
        foreach (MethodInfo method in typeof(_DVList).GetMethods())
        {
            // Matches on name plus exact parameter types, so a differing overload yields null.
            MethodInfo target = coClass.GetMethod(method.Name, method.GetParameters().Select(p => p.ParameterType).ToArray());
            Assert.NotNull(target);
            Assert.Equal(method.GetCustomAttribute<DispIdAttribute>().Value, target.GetCustomAttribute<DispIdAttribute>().Value);
        }
    }
}
