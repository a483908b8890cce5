using DevExpress.XtraBars;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class OrderEntryTests
    {
        [Fact]
        public void ConnectsAndShowsTheServerClock()
        {
            using (var app = new App())
            {
                Assert.True(app.Form.IsConnected);
                var time = App.Get<BarStaticItem>(app.Form, "barCurrentTime");
                App.Pump(() => time.Caption != "Current Time");
                Assert.Equal(Tws.Wednesday.ToString("hh:mm:ss tt"), time.Caption);
            }
        }

        [Fact]
        public void AWrongAddressIsRefused()
        {
            using (var app = new App(connect: false))
            {
                App.Settings["port"] = 1;
                App.Call(app.Form, "ConnectIB");
                Assert.False(app.Form.IsConnected);
                Assert.Contains("Please check your connection attributes", string.Join("\n", app.Dialogs));
            }
        }
    }
}
