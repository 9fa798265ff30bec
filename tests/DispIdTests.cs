using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using SuperTopoLib;
using Xunit;

public class DispIdTests
{
    // Calls reach the real control by DispId, so a class member whose id drifts from the interface calls another method.
    [Theory]
    [InlineData(typeof(SuperTopoClass))]
    [InlineData(typeof(soTopoCheckClass))]
    public void ExternMembersCarryTheirInterfaceDispIds(Type coclass)
    {
        int compared = 0;
        foreach (Type face in coclass.GetInterfaces())
        {
            InterfaceMapping map = coclass.GetInterfaceMap(face);
            for (int i = 0; i < map.InterfaceMethods.Length; i++)
            {
                Assert.Equal(DispId(map.InterfaceMethods[i]), DispId(map.TargetMethods[i]));
                compared++;
            }
        }
        Assert.True(compared > 0);
    }

    static int? DispId(MethodInfo method) => method.GetCustomAttribute<DispIdAttribute>()?.Value;
}
