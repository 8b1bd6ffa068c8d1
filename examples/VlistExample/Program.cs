/*
 * Writes column titles and an alignment through the ctVList interface, attaches GetData,
 * TitleClick and KeyPress handlers, and drives them with Fire, then removes the GetData handler
 * and prints ConnectedSinks before and after Release.
 */
using System;
using VlistLib;
using VlistLib.Stubs;

class Program
{
    static void Main()
    {
        // On Windows with ctVList.ocx registered, `new ctVList()` gives the real control.
        var control = new ctVListStandIn();
        ctVList list = control;
        list.set_TitleText(0, "Name");
        list.set_TitleText(1, "Size");
        list.set_NodeAlign(1, (short)enumAlign.AlignRight);
        Console.WriteLine($"Titles: {list.get_TitleText(0)}, {list.get_TitleText(1)}; node 1 aligned {(enumAlign)list.get_NodeAlign(1)}");

        string[] rows = { "alpha", "beta", "gamma" };
        _DVListEvents_GetDataEventHandler getData = nIndex => Console.WriteLine($"GetData({nIndex}): row is {rows[nIndex]}");
        list.GetData += getData;
        list.TitleClick += nColumn => Console.WriteLine($"TitleClick({nColumn}): sort by {list.get_TitleText(nColumn)}");
        // KeyAscii is passed by ref, so this handler's write reaches the caller's key when the
        // sink passes it through: 'q' (113) becomes 'Q' (81).
        list.KeyPress += (ref short KeyAscii) =>
        {
            Console.WriteLine($"KeyPress({(char)KeyAscii}): answering upper case");
            KeyAscii = (short)char.ToUpper((char)KeyAscii);
        };

        for (int i = 0; i < rows.Length; i++)
        {
            // Fire runs the lambda at once, so each call reads the current i: 0, then 1, then 2.
            control.Fire(sink => sink.GetData(i));
        }
        control.Fire(sink => sink.TitleClick(1));
        short key = (short)'q';
        control.Fire(sink => sink.KeyPress(ref key));
        Console.WriteLine($"The control got back key {(char)key}");

        // Removal matches by delegate, which is why getData was kept in a variable instead of
        // written inline like the other handlers.
        list.GetData -= getData;
        control.Fire(sink => sink.GetData(0));
        Console.WriteLine($"GetData removed: {control.ConnectedSinks} sinks connected");
        control.Release();
        Console.WriteLine($"Control released: {control.ConnectedSinks} sinks connected");
    }
}
