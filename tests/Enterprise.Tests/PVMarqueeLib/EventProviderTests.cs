/*
 * Creates the non-public PVMarquee event provider by reflection around a connection point
 * container whose two methods throw, and checks that removing each of the six handlers when none
 * were added returns quietly; since any call into the container would throw, the removals must not
 * look up a connection point.
 */
using System;
using System.Runtime.InteropServices;
using PVMarqueeLib;
using Xunit;

namespace Enterprise.Tests
{
#pragma warning disable 618 // the UCOM* interfaces the event provider takes
    public class PVMarqueeEventProviderTests
    {
        private sealed class Container : UCOMIConnectionPointContainer
        {
            public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) { throw new NotSupportedException(); }
        }

        [Fact]
        public void RemovingHandlersWhenNoneAreAttachedDoesNothing()
        {
            Type type = typeof(_DPVMarqueeEvents_Event).Assembly.GetType("PVMarqueeLib._DPVMarqueeEvents_EventProvider");
            var events = (_DPVMarqueeEvents_Event)Activator.CreateInstance(type, new Container());
            events.remove_FinishedDisplay(() => { });
            events.remove_MouseUp((b, s, x, y) => { });
            events.remove_MouseMove((b, s, x, y) => { });
            events.remove_MouseDown((b, s, x, y) => { });
            events.remove_DblClick(() => { });
            events.remove_Click(() => { });
        }
    }
#pragma warning restore 618
}
