using DotNet.OrderEntry.IB.managers;
using DotNet.OrderEntry.IB.messages;
using Xunit;

namespace Tests
{
    public class BackEndTests
    {
        [Fact]
        public void AccountsArriveOnConnect()
        {
            using (var tws = new Tws())
            {
                var client = tws.Connect();
                var manager = new ManagedAccountsManager(client);
                var observer = new Observer<ManagedAccountsMessage>();
                manager.Subscribe(observer);
                manager.AddRequest();
                var got = observer.WaitFor(r => r.Count > 0);
                Assert.Equal(new[] { "DU1000001", "DU1000002" }, got[0].ManagedAccounts);
            }
        }
    }
}
