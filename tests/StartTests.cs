using System.Data;
using WindowsFormsApplication1;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartChargesOneTrialUseAndConnectsThroughTheDsn()
        {
            Ui.Run(() =>
            {
                Ui.Start();

                Assert.True(Ui.Said("This program is not registered"));
                Assert.True(Ui.Said("You have 30 uses remaining"));
                Assert.Equal(29, new Settings1().RemainingUses);
                Assert.Equal(ConnectionState.Open, EasyBusiness.JalvoVanConnection.State);
            });
        }
    }
}
