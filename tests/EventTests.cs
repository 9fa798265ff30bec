using System;
using System.Reflection;
using System.Runtime.InteropServices;
using SuperTopoLib;
using Xunit;

public class EventTests
{
    public EventTests() { Host.Registry.Register(); }

    // Mono has no COM events, so this does the runtime's part of `topo.ReadyStateChange += handler`:
    // it creates the provider that [ComEventInterface] names with the control object.
    static _DSuperTopoEvents_Event Subscribable(SuperTopo topo)
    {
        Type provider = typeof(_DSuperTopoEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        return (_DSuperTopoEvents_Event) Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { topo }, null);
    }

    [Fact]
    public void EachHandlerHasItsOwnSinkUntilRemovedOrDisposed()
    {
        _DSuperTopoEvents_Event events = Subscribable(new SuperTopo());
        Host.Control control = Host.Registry.LastControl;
        int first = 0, second = 0;
        _DSuperTopoEvents_ReadyStateChangeEventHandler one = () => first++, two = () => second++;

        events.ReadyStateChange += one;
        events.ReadyStateChange += two;
        control.RaiseReadyStateChange();
        Assert.Equal((1, 1), (first, second));
        Assert.Equal(new[] { "FindConnectionPoint(6b9c2c18-67df-4017-85d9-18ce45b3ed1e)" }, control.Log);

        events.ReadyStateChange -= () => { };
        Assert.Equal(2, control.AdvisedSinks);

        events.ReadyStateChange -= one;
        control.RaiseReadyStateChange();
        Assert.Equal((1, 2), (first, second));
        Assert.Equal(1, control.AdvisedSinks);

        // The last removal releases the connection point; the next subscription looks it up again.
        events.ReadyStateChange -= two;
        Assert.Equal(0, control.AdvisedSinks);
        events.ReadyStateChange += one;
        events.ReadyStateChange += two;
        control.RaiseReadyStateChange();
        Assert.Equal((2, 3), (first, second));
        Assert.Equal(2, control.Log.Count);

        // Dispose unadvises every sink still advised.
        ((IDisposable) events).Dispose();
        control.RaiseReadyStateChange();
        Assert.Equal(0, control.AdvisedSinks);
        Assert.Equal((2, 3), (first, second));
    }
}
