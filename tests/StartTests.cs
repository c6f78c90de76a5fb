/*
 * Checks the station connect check: with the default addresses the station list reads 1, 2 and A,
 * with the first selected, and with no address set the list stays empty and a message box says no
 * station was found.
 */
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void StationCheckListsTheStationsThatAnswer()
    {
        using (Ui ui = new Ui())
        {
            ui.ConnectAndCheck();
            ComboBox stations = ui.Get<ComboBox>("comboBox_SelectStationNumber");
            Assert.Equal(new object[] { "1", "2", "A" }, new System.Collections.ArrayList(stations.Items).ToArray());
            Assert.Equal("1", stations.Text);
        }
    }

    [Fact]
    public void StationCheckWithNoStationSaysNoneWasFound()
    {
        // A blank address list means no station answers.
        using (Ui ui = new Ui(" "))
        {
            ui.ConnectAndCheck();
            Assert.Empty(ui.Get<ComboBox>("comboBox_SelectStationNumber").Items);
            Assert.True(Ui.WaitFor(() => ui.Messages.Count > 0, 3000));
            Assert.Contains("No station", ui.Messages[0]);
        }
    }
}
