/*
 * Tests that ctVList events reach their handlers through ctVListStandIn, which counts connected
 * sinks in ConnectedSinks and raises events through Fire. Adding a handler is expected to connect
 * a sink, and removing it or calling Release is expected to disconnect it. Values a handler writes
 * to ref parameters are expected to flow back to the caller.
 */
using System.Collections.Generic;
using VlistLib;
using VlistLib.Stubs;
using Xunit;

public class EventTests
{
    [Fact]
    public void EveryEventReachesItsHandlerAndRemovingThemAllDisconnects()
    {
        var control = new ctVListStandIn();
        // Events are subscribed through the ctVList interface view, while Fire and ConnectedSinks
        // are reached through the concrete instance.
        ctVList list = control;
        var seen = new List<string>();
        _DVListEvents_ClickEventHandler click = () => seen.Add("Click");
        _DVListEvents_DblClickEventHandler dblClick = () => seen.Add("DblClick");
        _DVListEvents_MouseMoveEventHandler mouseMove = (b, s, x, y) => seen.Add($"MouseMove {b} {s} {x} {y}");
        _DVListEvents_MouseDownEventHandler mouseDown = (b, s, x, y) => seen.Add($"MouseDown {b} {s} {x} {y}");
        _DVListEvents_MouseUpEventHandler mouseUp = (b, s, x, y) => seen.Add($"MouseUp {b} {s} {x} {y}");
        // Each key handler overwrites its ref argument, so the test can check that the new value
        // reaches the variable passed to Fire.
        _DVListEvents_KeyDownEventHandler keyDown = (ref short k, short s) => { seen.Add($"KeyDown {k} {s}"); k = 1; };
        _DVListEvents_KeyPressEventHandler keyPress = (ref short k) => { seen.Add($"KeyPress {k}"); k = 2; };
        _DVListEvents_KeyUpEventHandler keyUp = (ref short k, short s) => { seen.Add($"KeyUp {k} {s}"); k = 3; };
        _DVListEvents_ChangeEventHandler change = () => seen.Add("Change");
        _DVListEvents_GetDataEventHandler getData = i => seen.Add($"GetData {i}");
        _DVListEvents_TitleClickEventHandler titleClick = c => seen.Add($"TitleClick {c}");
        list.Click += click; list.DblClick += dblClick; list.MouseMove += mouseMove; list.MouseDown += mouseDown;
        list.MouseUp += mouseUp; list.KeyDown += keyDown; list.KeyPress += keyPress; list.KeyUp += keyUp;
        list.Change += change; list.GetData += getData; list.TitleClick += titleClick;
        // The expected count equals the number of handlers added, one per event here.
        Assert.Equal(11, control.ConnectedSinks);

        // Starting values 65, 66 and 67 differ from what the handlers write back (1, 2, 3), so a
        // failed copy-back shows in the final assert.
        short down = 65, press = 66, up = 67;
        control.Fire(s => s.Click());
        control.Fire(s => s.DblClick());
        control.Fire(s => s.MouseMove(1, 2, 3, 4));
        control.Fire(s => s.MouseDown(5, 6, 7, 8));
        control.Fire(s => s.MouseUp(9, 10, 11, 12));
        control.Fire(s => s.KeyDown(ref down, 1));
        control.Fire(s => s.KeyPress(ref press));
        control.Fire(s => s.KeyUp(ref up, 2));
        control.Fire(s => s.Change());
        control.Fire(s => s.GetData(42));
        control.Fire(s => s.TitleClick(3));
        // Order matters: the list records handlers in the order Fire was called, each call
        // appending exactly one entry.
        Assert.Equal(new[] { "Click", "DblClick", "MouseMove 1 2 3 4", "MouseDown 5 6 7 8", "MouseUp 9 10 11 12",
            "KeyDown 65 1", "KeyPress 66", "KeyUp 67 2", "Change", "GetData 42", "TitleClick 3" }, seen);
        Assert.Equal(new short[] { 1, 2, 3 }, new[] { down, press, up });

        list.Click -= click; list.DblClick -= dblClick; list.MouseMove -= mouseMove; list.MouseDown -= mouseDown;
        list.MouseUp -= mouseUp; list.KeyDown -= keyDown; list.KeyPress -= keyPress; list.KeyUp -= keyUp;
        list.Change -= change; list.GetData -= getData; list.TitleClick -= titleClick;
        Assert.Equal(0, control.ConnectedSinks);
        seen.Clear();
        control.Fire(s => s.Click());
        control.Fire(s => s.GetData(1));
        Assert.Empty(seen);
    }

    [Fact]
    public void RemovingOneOfTwoHandlersUnadvisesOnlyItAndANewHandlerConnectsAgain()
    {
        var control = new ctVListStandIn();
        ctVList list = control;
        var seen = new List<string>();
        _DVListEvents_TitleClickEventHandler first = c => seen.Add($"first {c}");
        _DVListEvents_TitleClickEventHandler second = c => seen.Add($"second {c}");
        list.TitleClick += first;
        list.TitleClick += second;
        // Removing the first handler while the second remains must leave one sink connected and
        // silence only the first.
        list.TitleClick -= first;
        Assert.Equal(1, control.ConnectedSinks);
        control.Fire(s => s.TitleClick(1));
        Assert.Equal(new[] { "second 1" }, seen);

        list.TitleClick -= second;
        // Subscribing again after every handler is gone must reconnect, so the second fire reaches
        // only first.
        list.TitleClick += first;
        control.Fire(s => s.TitleClick(2));
        Assert.Equal(new[] { "second 1", "first 2" }, seen);
    }

    [Fact]
    public void ReleasingTheControlUnadvisesEverySink()
    {
        var control = new ctVListStandIn();
        ctVList list = control;
        var seen = new List<string>();
        list.Click += () => seen.Add("Click");
        list.GetData += i => seen.Add("GetData");
        // Handlers here are inline lambdas with no kept reference, so Release is the only way this
        // test disconnects them, and both sinks must go.
        control.Release();
        Assert.Equal(0, control.ConnectedSinks);
        control.Fire(s => s.Click());
        Assert.Empty(seen);
    }
}
