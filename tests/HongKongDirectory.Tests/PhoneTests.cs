using System;
using System.IO;
using Microsoft.Phone;
using Xunit;

// The app is one process-wide Application.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hong_Kong_Directory.Tests
{
    // Each test types lines into the phone stand-in and reads the screens that it prints, one a line typed.
    public class PhoneTests
    {
        static string[] Type(string lines, int exitCode = 0)
        {
            var output = new StringWriter();
            Assert.Equal(exitCode, Emulator.Run(new StringReader(lines), output));
            // A notice such as the missing-button message has no blank line of its own, so it
            // joins the screen printed after it.
            return output.ToString().Split("\n\n", StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void LaunchShowsTheStartPageAndBackThereClosesTheApp()
        {
            // Back on the start page cannot go back, so the loop ends there and the final button1
            // is never read. Only the launch screen and the button9 screen print, which gives two
            // screens.
            var screens = Type("button9\nback\nbutton1\n");
            Assert.Equal("HONG KONG DIRECTORY\nmenu\n[button1] public transport\n[button2] minibus\n[button3] stock price", screens[0]);
            Assert.Equal("This page has no button button9.\n" + screens[0], screens[1]);
            Assert.Equal(2, screens.Length);
        }

        [Fact]
        public void PublicTransportOpensTheBusMtrAndTramPages()
        {
            // Each back returns to the public transport list, so screens[3] and screens[5] repeat
            // screens[1].
            var screens = Type("button1\nbutton1\nback\nbutton2\nback\nbutton3\n");
            Assert.Equal("HONG KONG DIRECTORY\npublic transport\n[button1] Bus\n[button2] MTR\n[button3] Tram", screens[1]);
            Assert.Equal(new[] { "HONG KONG DIRECTORY\nbus", screens[1], "HONG KONG DIRECTORY\nMTR", screens[1], "HONG KONG DIRECTORY\ntram" }, screens[2..]);
        }

        [Fact]
        public void MinibusShowsTheTappedListingInTheBrowser()
        {
            // No browser line shows before a listing is tapped. Button7 is tapped on the same page
            // as button1, so screen 3 is still the minibus list with the browser moved to the
            // second address.
            var screens = Type("button2\nbutton1\nbutton7\n");
            Assert.StartsWith("HONG KONG DIRECTORY\nminibus\nGreen Minibus\n[button1] Hong Kong Island", screens[1]);
            Assert.DoesNotContain("browser:", screens[1]);
            Assert.EndsWith("\nbrowser: http://www.i-busnet.com/minibus/hkisland", screens[2]);
            Assert.EndsWith("\nbrowser: http://www.i-busnet.com/minibus/minibus_red/kln_index.php", screens[3]);
        }

        [Fact]
        public void StockPriceShowsAastocksAndEtnet()
        {
            // Both taps stay on the stock price page, so each later screen is that list plus one
            // browser line that the latest tap replaced.
            var screens = Type("button3\nbutton1\nbutton2\n");
            Assert.Equal("HONG KONG DIRECTORY\nstock price\n[button1] AASTOCKS\n[button2] ETNET", screens[1]);
            Assert.Equal(screens[1] + "\nbrowser: http://www.aastocks.com/tc/mobile/Default.aspx", screens[2]);
            Assert.Equal(screens[1] + "\nbrowser: http://www.etnet.com.hk/mobile/tc/", screens[3]);
        }
    }
}
