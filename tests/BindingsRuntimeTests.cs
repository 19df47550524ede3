/*
 * Checks how the binding runtime maps objects between the emulated Java side and their C#
 * wrappers. An object handed back from Java twice must come back as one wrapper of its most
 * derived registered type. A Java member with no body in the emulated VM must throw when called,
 * and the message must name the class and the member.
 */
using System.Collections.Generic;
using Com.Belderel.Flybuy.Sdk.Data.Room;
using Com.Belderel.Flybuy.Sdk.Data.Site;
using Flybuy.Data;
using Java.Interop.Emulation;
using Kotlin.Jvm.Functions;
using Xunit;

namespace Tests
{
    public class BindingsRuntimeTests
    {
        /// <summary>
        /// A two-argument Kotlin function whose Invoke only records both arguments, so the test can
        /// inspect how the runtime wrapped what Java passed in.
        /// </summary>
        class Relay : Java.Lang.Object, IFunction2
        {
            public Java.Lang.Object P0, P1;

            public Java.Lang.Object Invoke(Java.Lang.Object p0, Java.Lang.Object p1)
            {
                (P0, P1) = (p0, p1);
                return null;
            }
        }

        [Fact]
        public void JavaObjectsComeBackAsTheirOneMostDerivedWrapper()
        {
            var pagination = new Pagination(1, 3);
            var sites = new PaginatedSites(new List<Site>(), pagination);
            Assert.Same(pagination, sites.Pagination);

            // PaginatedSites' package is not in the generated registrations; its [Register] maps it.
            var javaSites = JavaVM.New("com/belderel/flybuy/sdk/data/site/PaginatedSites", new List<object>(), null);
            var relay = new Relay();
            // Passing the same Java object as both arguments lets the test check that the runtime
            // reuses one wrapper and does not build two.
            JavaVM.Call(relay, "invoke", javaSites, javaSites);
            var wrapped = Assert.IsType<PaginatedSites>(relay.P0);
            Assert.Same(wrapped, relay.P1);
            Assert.Empty(wrapped.Sites);
        }

        [Fact]
        public void UnknownJavaMemberFailsWhenInvokedNamingClassAndId()
        {
            var converters = new RoomConverters();
            // The call itself throws; the message carries the JNI class path and the member's name
            // with its signature descriptor.
            var e = Assert.Throws<Java.Lang.Exception>(() => converters.FromString("x"));
            Assert.Contains("com/belderel/flybuy/sdk/data/room/RoomConverters", e.Message);
            Assert.Contains("fromString.(Ljava/lang/String;)Ljava/util/UUID;", e.Message);
        }
    }
}
