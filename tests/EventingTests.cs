/*
 * Checks the static UI event registry. Handlers are kept per owner and event name, a generated
 * event reaches every handler registered for that name in registration order, and
 * DeRegisterAllUIEvents drops all of one owner's handlers across names.
 */
using System.Collections.Generic;
using Intel.Mobile.WiMAXCU.Common;
using Xunit;

namespace Intel.Mobile.WiMAXCU.Tests
{
    public class EventingTests
    {
        [Fact]
        public void UIEventReachesOnlyItsOwnHandlersUntilTheOwnerDeregisters()
        {
            object panel = new object(), tray = new object();
            List<string> heard = new List<string>();
            Eventing.RegisterForUIEvent(delegate(object s, object[] a) { heard.Add("panel:" + a[0]); }, panel, "Test.OnA");
            Eventing.RegisterForUIEvent(delegate(object s, object[] a) { heard.Add("tray:" + a[0]); }, tray, "Test.OnA");
            Eventing.RegisterForUIEvent(delegate(object s, object[] a) { heard.Add("panel-b"); }, panel, "Test.OnB");

            Eventing.GenerateUIEvent("Test.OnA", this, new object[] { 1 });
            // Event A reaches both owners' handlers, panel first; the handler for B stays silent.
            Assert.Equal(new[] { "panel:1", "tray:1" }, heard);

            heard.Clear();
            Eventing.DeRegisterAllUIEvents(panel);
            Eventing.GenerateUIEvent("Test.OnA", this, new object[] { 2 });
            // Null arguments are passed, but panel's B handler has been removed, so only tray's A
            // handler is heard.
            Eventing.GenerateUIEvent("Test.OnB", this, null);
            Assert.Equal(new[] { "tray:2" }, heard);
            // Registrations are static, so the remaining owner is removed as well.
            Eventing.DeRegisterAllUIEvents(tray);
        }
    }
}
