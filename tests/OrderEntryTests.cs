using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The order entry form's jobs, past the licence check, against the TWS stand-in.
    /// </summary>
    public class OrderEntryTests
    {
        /// <summary>
        /// Reads a field from the form App built, not from App itself.
        /// </summary>
        private static T Get<T>(App app, string field) { return App.Get<T>(app.Form, field); }

        [Fact]
        public void ConnectsShowsTheServerClockAndDisconnectsFromTheStatusBar()
        {
            using (var app = new App())
            {
                Assert.True(app.Form.IsConnected);
                var time = Get<BarStaticItem>(app, "barCurrentTime");
                // The caption reads Current Time until the server's reply arrives.
                App.Pump(() => time.Caption != "Current Time");
                Assert.Equal(Tws.Wednesday.ToString("hh:mm:ss tt"), time.Caption);

                var status = Get<BarButtonItem>(app, "barStatusConnection");
                // One click disconnects, a second connects again and the server clock is shown
                // once more.
                status.PerformClick();
                Assert.Equal("Disconnected", status.Caption);
                Assert.Equal("-", time.Caption);
                Assert.False(app.Form.Client.ClientSocket.IsConnected());
                status.PerformClick();
                Assert.Equal("Connected", status.Caption);
                Assert.True(app.Form.Client.ClientSocket.IsConnected());
                App.Pump(() => time.Caption == Tws.Wednesday.ToString("hh:mm:ss tt"));
            }
        }

        [Fact]
        public void AWrongAddressIsRefused()
        {
            using (var app = new App(connect: false))
            {
                // Nothing is expected to listen on port 1, so ConnectIB fails and its message box
                // is closed and recorded by App.
                App.Settings["port"] = 1;
                App.Call(app.Form, "ConnectIB");
                Assert.False(app.Form.IsConnected);
                Assert.Contains("Please check your connection attributes", string.Join("\n", app.Dialogs));
            }
        }

        [Fact]
        public void TheChosenAccountIsSavedAsTheDefault()
        {
            using (var app = new App())
            {
                var accounts = Get<RepositoryItemComboBox>(app, "ComboBoxManagedAccounts");
                var account = Get<BarEditItem>(app, "barEditItemManagedAccounts");
                App.Pump(() => accounts.Items.Count == 2);
                Assert.Equal("DU1000001", account.EditValue);
                account.EditValue = "DU1000002";
                // Setting the edit value alone must write the setting, with no save click.
                Assert.Equal("DU1000002", App.Settings["defaultaccount"]);
            }
        }

        [Fact]
        public void TheDisplayGroupsContractSetsSymbolAndRisk()
        {
            using (var app = new App())
            {
                var symbol = Get<Label>(app, "labelSymbolDisp");
                var risk = Get<Label>(app, "labelRiskPerTradeDisp");
                app.ShowGroup("ACME");
                Assert.Equal("ACME", symbol.Text);
                // A stock shows the full risk per trade of 100.
                Assert.Equal("100", risk.Text);

                app.Tws.Server.Command("group 1 ACME_20270115C55");
                // An option contract is shown as its symbol, expiry, strike and right.
                App.Pump(() => symbol.Text == "ACME Jan15 '27 55 C");
                Assert.Equal("50", risk.Text);

                app.Tws.Server.Command("group 1 EUR");
                App.Pump(() => app.Dialogs.Count > 0);
                Assert.Contains("only supports stocks and options", app.Dialogs[0]);
                // The refused contract leaves the previous option on display.
                Assert.Equal("ACME Jan15 '27 55 C", symbol.Text);
            }
        }

        private static string[] Sizing(App app)
        {
            // Order is risk per share, quantity, total cost, the 1R target and the 2R target.
            return new[] { "labelRiskCentsDisp", "labelQuantityDisp", "labelTotalDisp", "labelOneRDisp", "labelTwoRDisp" }.Select(l => Get<Label>(app, l).Text).ToArray();
        }

        [Fact]
        public void BuyAndStopSizeAStockAndAnOption()
        {
            using (var app = new App())
            {
                app.ShowGroup("ACME");
                Get<TextBox>(app, "textBoxBuy").Text = "20.00";
                Get<TextBox>(app, "textBoxStop").Text = "19.50";
                App.Call(app.Form, "TextBoxStop_Leave", null, EventArgs.Empty);
                // Risk 0.50 a share gives 200 shares for 100; 200 at 20.00 costs 4000.00, and one
                // and two risks above the buy are 20.50 and 21.00.
                Assert.Equal(new[] { "0.50", "200", "4000.00", "20.50", "21.00" }, Sizing(app));

                App.Call(app.Form, "TextBoxBuy_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                App.Call(app.Form, "TextBoxStop_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                // One wheel notch up adds a cent to the buy; one down takes a cent off the stop.
                Assert.Equal("20.01", Get<TextBox>(app, "textBoxBuy").Text);
                Assert.Equal("19.49", Get<TextBox>(app, "textBoxStop").Text);

                app.Tws.Server.Command("group 1 ACME_20270115C55");
                App.Pump(() => app.Form.currentContractDetails.Contract.SecType == "OPT");
                // A short extra pump gives the rest of the option's messages time to arrive.
                App.Pump(100);
                app.Form.SetBuyStopPrice(2.50, 2.00);
                // For the option, 0.50 a share shows as 50.00 and gives 1 contract costing 250,
                // which fits a risk of 50 and prices times 100.
                Assert.Equal(new[] { "50.00", "1", "250", "3.00", "3.50" }, Sizing(app));

                // A comma-decimal culture, typed and from the chart.
                var culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    Get<TextBox>(app, "textBoxBuy").Text = "2,50";
                    Get<TextBox>(app, "textBoxStop").Text = "2,00";
                    App.Call(app.Form, "TextBoxStop_Leave", null, EventArgs.Empty);
                    // Under de-DE the same prices typed with commas give the same results, also
                    // shown with commas.
                    Assert.Equal(new[] { "50,00", "1", "250", "3,00", "3,50" }, Sizing(app));
                    app.Form.SetBuyStopPrice(2.40, 2.00);
                    Assert.Equal(new[] { "40,00", "1", "240", "2,80", "3,20" }, Sizing(app));
                }
                finally
                {
                    // Restored in finally so later tests on this thread keep their culture.
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void PricesBelowOneSizeToFourDecimals()
        {
            using (var app = new App())
            {
                app.ShowGroup("GLOBX");
                app.Form.SetBuyStopPrice(0.8150, 0.8050);
                // Below one the prices use four decimals: risk 0.0100 gives 10000 shares for 100,
                // costing 8150.00 at 0.8150.
                Assert.Equal(new[] { "0.0100", "10000", "8150.00", "0.8250", "0.8350" }, Sizing(app));
                App.Call(app.Form, "TextBoxBuy_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                // The wheel step is then 0.0001, not a cent.
                Assert.Equal("0.8151", Get<TextBox>(app, "textBoxBuy").Text);
            }
        }

        private static void Order(App app, string button, string buy, string stop)
        {
            Get<TextBox>(app, "textBoxBuy").Text = buy;
            Get<TextBox>(app, "textBoxStop").Text = stop;
            // Handlers are called with a null sender and empty arguments, as the form's click
            // would call them.
            App.Call(app.Form, button, null, EventArgs.Empty);
        }

        [Fact]
        public void LongAndShortOrdersSendTheirBracket()
        {
            using (var app = new App())
            {
                app.ShowGroup("ACME");
                // Orders need an account, so the test waits until one is selected.
                App.Pump(() => Get<BarEditItem>(app, "barEditItemManagedAccounts").EditValue != null);
                Get<ComboBox>(app, "comboBoxOrderType").Text = "LMT";
                Order(app, "ButtonLongOrder_Click", "20.00", "19.50");
                App.Pump(() => app.Tws.Log.ToString().Contains("order 3 "));
                var log = app.Tws.Log.ToString();
                Assert.Contains("order 1 parent 0 account DU1000001 BUY LMT 200 ACME lmt 20 aux 0", log);
                Assert.Contains("order 2 parent 1 account DU1000001 SELL LMT 200 ACME lmt 20.5 aux 0", log);
                // Unarmed, the bracket's last order is sent with transmit false.
                Assert.Contains("order 3 parent 1 account DU1000001 SELL STP 200 ACME lmt 0 aux 19.5 scale 0/0 by 0 transmit False", log);

                // Armed, the next bracket's stop order goes out with transmit true.
                App.Settings["armed"] = true;
                // The first bracket used ids 1 to 3, so the next one must start at 4.
                App.Pump(() => app.Form.Client.NextOrderId == 4);
                Get<ComboBox>(app, "comboBoxStrategy").Text = "SCALE";
                Get<ComboBox>(app, "comboBoxRiskTarget").Text = "2R";
                Get<ComboBox>(app, "comboBoxOrderType").Text = "STP";
                Order(app, "ButtonShortOrder_Click", "20.00", "20.50");
                App.Pump(() => app.Tws.Log.ToString().Contains("order 6 "));
                log = app.Tws.Log.ToString();
                Assert.Contains("order 4 parent 0 account DU1000001 SELL STP 200 ACME lmt 0 aux 20", log);
                // The SCALE strategy adds the scale fields to the target order.
                Assert.Contains("order 5 parent 4 account DU1000001 BUY LMT 200 ACME lmt 19.5 aux 0 scale 100/100 by 0.5 transmit False", log);
                Assert.Contains("order 6 parent 4 account DU1000001 BUY STP 200 ACME lmt 0 aux 20.5 scale 0/0 by 0 transmit True", log);
            }
        }

        [Fact]
        public void EmptyFieldsAndAStopOnTheWrongSideAreRefused()
        {
            using (var app = new App())
            {
                app.ShowGroup("ACME");
                Order(app, "ButtonLongOrder_Click", "", "19.50");
                Order(app, "ButtonLongOrder_Click", "20.00", "20.50");
                Order(app, "ButtonShortOrder_Click", "20.00", "19.50");
                // Pumping lets the dialog timer close all three refusals before they are counted.
                App.Pump(300);
                Assert.Equal(3, app.Dialogs.Count);
                Assert.Contains("must be filled out", app.Dialogs[0]);
                Assert.Contains("Stop must be lower than Buy price", app.Dialogs[1]);
                Assert.Contains("Stop must be higher than Buy price", app.Dialogs[2]);
                Assert.DoesNotContain("order ", app.Tws.Log.ToString());
            }
        }

        [Fact]
        public void TheSettingsDialogSavesOnOkAndCancelChangesNothing()
        {
            using (new App(connect: false))
            {
                // The settings dialog is built but never shown, and its OK handler is called
                // directly.
                var settings = new DotNet.OrderEntry.IB.types.Settings();
                App.Get<TextBox>(settings, "textBoxHost").Text = "localhost";
                App.Get<NumericUpDown>(settings, "numericRiskPerTrade").Value = 250;
                App.Get<CheckBox>(settings, "checkBoxArmed").Checked = true;
                App.Call(settings, "buttonOK_Click", null, EventArgs.Empty);
                Assert.Equal("localhost", App.Settings["host"]);
                Assert.Equal(250m, App.Settings["riskpertrade"]);
                Assert.Equal(true, App.Settings["armed"]);

                settings = new DotNet.OrderEntry.IB.types.Settings();
                App.Get<TextBox>(settings, "textBoxHost").Text = "elsewhere";
                // Closing without OK leaves the host saved above.
                settings.Close();
                Assert.Equal("localhost", App.Settings["host"]);
            }
        }

        [Fact]
        public void ASaveKeepsTheSettingsThisRunDidNotChange()
        {
            using (var app = new App(connect: false))
            {
                // A new user: no settings file yet.
                App.Settings.Save();
                // The newest user.config is taken to be the one just saved, and deleting it leaves
                // a user with no settings file.
                new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData))
                    .GetFiles("user.config", SearchOption.AllDirectories).OrderBy(f => f.LastWriteTimeUtc).Last().Delete();
                App.Settings.Reload();
                Get<BarCheckItem>(app, "barCheckItemTopMost").PerformClick();
                App.Settings.Reload();
                // After the pin click and another Reload, the file must hold the new pin value
                // next to the untouched defaults.
                Assert.Equal(app.Form.TopMost, App.Settings["pintopmost"]);
                Assert.Equal("127.0.0.1", App.Settings["host"]);
                Assert.Equal(7497, App.Settings["port"]);
                Assert.Equal(100m, App.Settings["riskpertrade"]);
            }
        }

        [Fact]
        public void AboutShowsTheProductAndVersion()
        {
            using (var app = new App(connect: false))
            {
                // The About form is found among the open forms, so it must still be open here.
                Get<BarButtonItem>(app, "barButtonItemAbout").PerformClick();
                var about = Application.OpenForms.OfType<DotNet.OrderEntry.IBForm.About>().Single();
                Assert.Equal("Bracket Order Trader Interactive Brokers", App.Get<Label>(about, "labelProduct").Text);
                Assert.Equal("Version 1.0.0.0", App.Get<Label>(about, "labelVersion").Text);
            }
        }

        [Fact]
        public void PinOnTopIsRemembered()
        {
            using (var app = new App(connect: false))
            {
                Get<BarCheckItem>(app, "barCheckItemTopMost").PerformClick();
                Assert.True(app.Form.TopMost);
                // The click both pins the form and writes the setting.
                Assert.Equal(true, App.Settings["pintopmost"]);
            }
        }
    }
}
