/*
 * Builds the event provider named by the __LED_Wiz_Event attribute over the stub control, checks
 * that each Advise adds a sink and Dispose removes them all, and that a non-container argument is
 * rejected.
 */
namespace LEDWiz_Control
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Xunit;

    public class EventProviderTests
    {
        [Fact]
        public void AdvisesAndUnadvisesSinks()
        {
            LED_Wiz control = new LED_Wiz();
            ComEventInterfaceAttribute events = typeof(__LED_Wiz_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            __LED_Wiz_EventProvider provider = (__LED_Wiz_EventProvider)Activator.CreateInstance(events.EventProvider, control);
            // Disposing before any Advise must leave the provider usable for the calls below.
            provider.Dispose();
            provider.Advise();
            provider.Advise();
            // The stub hands out cookies 1 and 2, so both sinks are kept.
            Assert.Equal(2, control.Sinks.Count);
            provider.Dispose();
            Assert.Empty(control.Sinks);
            Assert.Throws<InvalidCastException>(() => new __LED_Wiz_EventProvider(new object()));
        }
    }
}
